/*
 * A mediator that subscribes to "Skill" and "RoleInfo" notifications. For "Skill" it branches on
 * the notification type, and the close type shuts the role tab widget. "RoleInfo" and unknown
 * types fall through with no action.
 */
using System;
using System.Collections.Generic;

using PureMVC.Patterns;
using PureMVC.Interfaces;


namespace Game.Brivotra
{
	public class SkillMeditor:BaseMediator
	{
		//Proxy
		private SkillProxy m_skillProxy;
		
		
		public SkillMeditor():base("SkillMeditor")
		{}
		
		#region  interface
		public override IList<string> ListNotificationInterests()
		{
			IList<string> list = new List<string>();
			
			list.Add("Skill");
			list.Add("RoleInfo");

			return list;
		}
		public override void HandleNotification(INotification notification)
		{
			switch(notification.Name)
			{
				case "Skill":
				{
					switch(notification.Type)
					{
						case SkillNotifyDef.Open_skillList:
						{
							OpenSkillUpLv();
							break;
						}
						case SkillNotifyDef.Close_skillList:
						{
							CloseSkillUpLvList();
							break;
						}
					}
					break;
				}
			}
		}
		#endregion
		
		//打开技能升级界面
		private void OpenSkillUpLv()
		{
		}
		
		//关闭升级界面
		private void CloseSkillUpLvList()
		{
			NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.RoleTabWidget);
		}
		
		#region iParts
		/// <summary>
		/// Fetched from the facade by the name "Skill", which SkillProxy passes to its base. The as
		/// cast yields null if that name holds another type, and a null result is fetched again on
		/// the next access.
		/// </summary>
		public SkillProxy skillProxy
		{
			get
			{
				if(m_skillProxy==null)
					m_skillProxy = Facade.RetrieveProxy("Skill") as SkillProxy;
				return m_skillProxy;
			}
		}
		#endregion
	}
}
