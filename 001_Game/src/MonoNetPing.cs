/*
 * Draws an on-screen overlay showing average ping, render and fixed-step rates, and, while a later
 * download is running, the download progress with a paged list of finished files. Ping samples
 * arrive through the static AddPingValue, and the rates are measured in Update and FixedUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

using Game.Brivotra;

public class MonoNetPing : MonoBehaviour
{
	private static GUIStyle pingStyle = new GUIStyle();
	private static float m_perPingValue = 0;
	private static List<float> m_listPingValue = new List<float>();
	private static GUIStyle renderFpsStyle = new GUIStyle();
	private static GUIStyle logicFpsStyle = new GUIStyle();
	private StringBuilder _sb = new StringBuilder();

	int pageSize = 100;
	private bool isShowList = false;
	private int page = 0;
	private Vector2 scrollPos                             = new Vector2();

	/// <summary>
	/// Keeps the last five samples; for example, .1, .2, .3, .4 and .5 followed by .6 drop .1 and
	/// average to .4. The color follows the newest value, not the average.
	/// </summary>
	public static void AddPingValue(float value)
	{
		if(m_listPingValue.Count >= 5)
			m_listPingValue.RemoveAt(0);

		m_listPingValue.Add(value);

		float totalValue = 0;

		for(int i = 0; i < m_listPingValue.Count; i++)
			totalValue += m_listPingValue[i];

		m_perPingValue = totalValue / m_listPingValue.Count;

		// Above 0.5 the ping text turns red and larger, which also forces the separate-label
		// layout in OnGUI.
		if(value > 0.5f)
		{
			pingStyle.fontSize = 17;
			pingStyle.normal.textColor = Color.red;
		}
		else
		{
			pingStyle.fontSize = 15;
			pingStyle.normal.textColor = Color.green;
		}
	}

	void Start()
	{
		pingStyle.fontSize = 15;
		pingStyle.normal.textColor = Color.green;

		renderFpsStyle.fontSize = 15;
		logicFpsStyle.fontSize = 15;
	}

	public double renderInterval = 0.5;
	double renderLastInterval;
	int renderFrames = 0;
	double renderfps;
	void Update()
	{
		++renderFrames;
		float timeNow = Time.realtimeSinceStartup;

		// Rate is frames divided by real elapsed time: 30 frames over 0.52 s gives about 57.7. The
		// first measurement divides by the time since startup, because the last interval starts at
		// 0.
		if (timeNow > renderLastInterval + renderInterval)
		{
			renderfps = renderFrames / (timeNow - renderLastInterval);

			renderFrames = 0;

			renderLastInterval = timeNow;
		}
	}

	public double logicInterval = 0.5;
	double logicLastInterval;
	int logicFrames = 0; 
	double logicfps;

	/// <summary>
	/// Counts fixed steps but times them with real time, so the result is fixed steps per real
	/// second.
	/// </summary>
	void FixedUpdate()
	{
		++logicFrames;

		float timeNow = Time.realtimeSinceStartup;

		if (timeNow > logicLastInterval + logicInterval)
		{
			logicfps = logicFrames / (timeNow - logicLastInterval);

			logicFrames = 0;

			logicLastInterval = timeNow;
		}
	}

	int m_intInterval = 0;
	void OnGUI()
	{
		if(renderfps > 10)
		{
			renderFpsStyle.normal.textColor = Color.green;
		}
		else
		{
			renderFpsStyle.normal.textColor = Color.red;
		}

		if(logicfps > 5)
		{
			logicFpsStyle.normal.textColor = Color.green;
		}
		else
		{
			logicFpsStyle.normal.textColor = Color.red;
		}

		// When all three values are green, they are shown as one combined line; otherwise each is
		// shown as its own label in its own color.
		if(renderFpsStyle.normal.textColor == Color.green && logicFpsStyle.normal.textColor == Color.green && pingStyle.normal.textColor == Color.green)
		{
			_sb.Length = 0;
			_sb.Append("ping:");
			_sb.Append(m_perPingValue.ToString("0.000"));
			//显示逻辑帧率
			_sb.Append("  ");
			_sb.Append("lps:");
			_sb.Append((int)logicfps);
			//显示当前渲染帧率
			_sb.Append("  ");
			_sb.Append("rps:");
			_sb.Append((int)renderfps);
			
			GUI.Label(new Rect(10, Screen.height - 20, 200, 30), _sb.ToString(), renderFpsStyle);
		}
		else
		{
			//显示当前渲染帧率
			GUI.Label(new Rect(135, Screen.height - 20, 100, 30), "rps:" + renderfps.ToString("0"), renderFpsStyle);
			//显示逻辑帧率
			GUI.Label(new Rect(85, Screen.height - 20, 100, 30), "lps:" + logicfps.ToString("0"), logicFpsStyle);
			
			GUI.Label(new Rect(10, Screen.height - 20, 100, 30), "ping:" + m_perPingValue.ToString("0.000"), pingStyle);
		}

		//只有下载
		if (LittleDownHelper.Instance.isLittleDown) {
			// Sizes are reported in bytes; curSize counts only files that have passed their check.
			_sb.Length = 0;
			_sb.Append("later download:");
			_sb.Append(string.Format(" size:{0}/{1}",  LittleDownHelper.Instance.curSize , LittleDownHelper.Instance.totalSize));
			_sb.Append(string.Format(" num:{0}/{1}", LittleDownHelper.Instance.curDownloadCount ,  LittleDownHelper.Instance.totalDownloadCount));
			GUI.Label(new Rect(10, Screen.height - 60, 300, 30), _sb.ToString(), pingStyle);

			if (GUILayout.Button(isShowList ? "Hide" : "Display")) {
				isShowList = !isShowList;
			}
			if (isShowList) {
				List<string> downfinishLst = LittleDownHelper.Instance.downFinishList;

				scrollPos = GUILayout.BeginScrollView(scrollPos, 
					GUILayout.MaxWidth(400f), GUILayout.MaxHeight(350f));
				
				// Shows entries page*100 to page*100+99; page 1 of 250 entries shows entries 100
				// to 199.
				int i = page * pageSize;
				int end = (page + 1) * pageSize;
				while(i < end && i < downfinishLst.Count) {
					GUILayout.Label(i + "--:--" + downfinishLst[i]);
					i++;
				}
				
				GUILayout.EndScrollView();
				
				GUILayout.BeginHorizontal();
				// Previous page stops at page 0.
				if (GUILayout.Button("Last page"))
					page = page - 1 >= 0 ? page - 1 : 0;
				
				GUILayout.Label(page.ToString());
				
				// Next page stops at Count/pageSize; with 250 entries the last page is 2, showing
				// entries 200 to 249.
				if( GUILayout.Button("Next page"))
					page = page + 1 >= downfinishLst.Count / pageSize ? downfinishLst.Count / pageSize : page + 1;
				
				GUILayout.EndHorizontal();
				
			}
		}

	}
}
