/*
 * Virtualizes a scrolling list. Data is split into lines of m_intSubCount cells, and only lines
 * inside the clipped view plus one on each side hold cell objects. On each clip move the visible
 * range is recomputed: lines that left it are parked off screen in a pool, and lines that entered
 * it are refilled from the pool or built through onGetCellItem. Call order matters: Load picks the
 * axis function, then SetOptimalParms, then listData, whose setter counts lines and draws at once.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

namespace Game.Brivotra
{
    public class NxOptimalScollView : NxScrollView
    {
        /// <summary>
        /// Line count, ceil(item count / m_intSubCount); the visible range is clamped below it.
        /// </summary>
        protected int m_intLineCount = 0;

        /// <summary>
        /// m_cellSize is the line pitch on the scroll axis and turns scroll distance into line
        /// indices. m_dragSize is only used to clamp the offset at the content end.
        /// </summary>
        protected float m_dragSize = 0;
        protected float m_cellSize = 0;

        public delegate IOptimalScrollPanelCell GetCellItem();
        public delegate List<IOptimalScrollPanelCell> GetItem(int intLine);
        public delegate void UpdateCellItem(IOptimalScrollPanelCell item, int index);

        public delegate void UpdatePosition();

        /// <summary>
        /// Set by the listData setter to the fill function for the data's type; it returns one
        /// filled line of cells.
        /// </summary>
        public GetItem onGetItem = null;
        public GetCellItem onGetCellItem = null;
        public UpdateCellItem onUpdateCellItem = null;

        protected object m_listData;
        protected NxListData m_nxlistData;

        protected Array m_arrData;

        /// <summary>
        /// m_vecLineDis steps from line to line and m_vecSubDis from cell to cell inside a line.
        /// m_vecHide is where unused cells are parked.
        /// </summary>
        protected UnityEngine.Vector2 m_vecLineDis;
        protected UnityEngine.Vector2 m_vecSubDis;
        protected UnityEngine.Vector2 m_vecHide;

        public UnityEngine.Vector2 offsetPosition = UnityEngine.Vector2.zero;

        
        /// <summary>
        /// Active lines, kept in ascending line order; ResetCell relies on the first and last being
        /// the lowest and highest visible lines. The second list is the pool of whole lines waiting
        /// for reuse.
        /// </summary>
        private List<List<IOptimalScrollPanelCell>> m_listCellItem = new List<List<IOptimalScrollPanelCell>>();
        private List<List<IOptimalScrollPanelCell>> m_listCellItemTemp = new List<List<IOptimalScrollPanelCell>>();

        /// <summary>
        /// Scratch values shared by ResetCell and the fill functions, overwritten on every call.
        /// </summary>
        private UnityEngine.Vector2 m_tempPos;
        private IOptimalScrollPanelCell m_tempItem;
        private List<IOptimalScrollPanelCell> m_tempList;

        /// <summary>
        /// Set by UpdateAllCell and UpdateCell so the next ResetCell pools every line and refills
        /// it with current data; ResetCell clears it.
        /// </summary>
        private bool m_isReflesh;

        private UpdatePosition m_updatePositionFun;

        /// <summary>
        /// Size of newly built lines; pooled lines keep the cell count they were built with.
        /// </summary>
        protected int m_intSubCount = 1;

        public void SetOptimalParms(float fltDisX, float fltDisY, int intSubCount, GetCellItem newCall, UnityEngine.Vector2 offset)
        {
            if (m_scrollView.movement == UIScrollView.Movement.Horizontal)
            {
                m_vecLineDis = new UnityEngine.Vector2(fltDisX, 0);
                m_vecSubDis = new UnityEngine.Vector2(0, -fltDisY);
                m_cellSize = fltDisX;
            }
            else
            {
                m_vecSubDis = new UnityEngine.Vector2(fltDisX, 0);
                m_vecLineDis = new UnityEngine.Vector2(0, -fltDisY);
                m_cellSize = fltDisY;
            }
            onGetCellItem = newCall;
            m_intSubCount = intSubCount;
            offsetPosition = offset;
        }

        public void SetOptimalParms(float fltDisX, float fltDisY, GetCellItem newCall, UnityEngine.Vector2 offset)
        {
            SetOptimalParms(fltDisX, fltDisY, 1, newCall, offset);
        }

        /// <summary>
        /// The int here is the number of cells per line.
        /// </summary>
        public void SetOptimalParms(float fltDisX, float fltDisY, GetCellItem newCall, int intLineNum)
        {
            SetOptimalParms(fltDisX, fltDisY, intLineNum, newCall, UnityEngine.Vector2.zero);
        }

        public void SetOptimalParms(float fltDisX, float fltDisY, GetCellItem newCall)
        {
            SetOptimalParms(fltDisX, fltDisY, 1, newCall, UnityEngine.Vector2.zero);
        }

        /// <summary>
        /// Single-distance forms put the distance on the scroll axis with one cell per line, so the
        /// cross-axis step is zero.
        /// </summary>
        public void SetOptimalParms(float fltDis, GetCellItem newCall, UnityEngine.Vector2 offset)
        {
            bool isHorizontal = m_scrollView.movement == UIScrollView.Movement.Horizontal;

            if (isHorizontal)
            {
                SetOptimalParms(fltDis, 0, 1, newCall, offset);
            }
            else
            {
                SetOptimalParms(0, fltDis,1, newCall, offset);
            }
        }

        public void SetOptimalParms(float fltDis, GetCellItem newCall)
        {
            bool isHorizontal = m_scrollView.movement == UIScrollView.Movement.Horizontal;

            if (isHorizontal)
            {
                SetOptimalParms(fltDis, 0, 1, newCall, UnityEngine.Vector2.zero);
            }
            else
            {
                SetOptimalParms(0, fltDis,1, newCall, UnityEngine.Vector2.zero);
            }
        }

        /// <summary>
        /// NxListData is tested before IList, and anything else is cast to Array, so other types
        /// throw. The count uses the current m_intSubCount: 7 items at 3 per line give ceil(7/3) =
        /// 3 lines.
        /// </summary>
        public object listData
        {
            set
            {
                if (value is NxListData)
                {
                    m_nxlistData = (NxListData)value;
                    m_intLineCount = (int)UnityEngine.Mathf.Ceil((float)m_nxlistData.Count / (float)m_intSubCount);
                    onGetItem = GetItemInPoolNx;
                }
                else if (value is IList)
                {
                    m_listData = value;
                    m_intLineCount = (int)UnityEngine.Mathf.Ceil((float)(value as IList).Count / (float)m_intSubCount);
                    onGetItem = GetItemInPoolList;
                }
                else
                {
                    m_arrData = (Array)value;
                    m_intLineCount = (int)UnityEngine.Mathf.Ceil((float)m_arrData.Length / (float)m_intSubCount);
                    onGetItem = GetItemInPoolArr;
                }
                UpdateAllCell();
            }
        }

        /// <summary>
        /// Pools every line, moves the content to the start and rebuilds the visible range; OnLoad
        /// must have set m_updatePositionFun first.
        /// </summary>
        public void UpdateAllCell()
        {
            m_isReflesh = true;
            SetContentPosition(0);
            m_updatePositionFun();
        }

        /// <summary>
        /// Same rebuild without moving the content, for data changed in place.
        /// </summary>
        public void UpdateCell()
        {
            m_isReflesh = true;
            m_updatePositionFun();
        }

        public IOptimalScrollPanelCell GetCellByIndex(int index)
        {
            int line = index / m_intSubCount;
            int item = index % m_intSubCount;
            List <IOptimalScrollPanelCell> tempList;
            for (int i = 0; i < m_listCellItem.Count; i++)
            {
                if (line == m_listCellItem[i][0].intLineIndex)
                {
                    tempList = m_listCellItem[i];
                    for (int j = 0; j < tempList.Count; j++)
                    {
                        if (item == tempList[j].intSubIndex)
                        {
                            return tempList[j];
                        }
                    }
                    break;
                }
            }
            return null;
        }

        protected override void OnLoad()
        {
            // Each clip move recalculates the visible lines; widgets are marked non-static because
            // cells move while scrolling.
            m_scrollPanel.onClipMove = OnClipMove;
            m_scrollPanel.widgetsAreStatic = false;

            if (m_scrollView.movement == UIScrollView.Movement.Horizontal)
            {
                m_updatePositionFun = UpdatePositionX;
                // Parked cells sit two panel sizes away across the scroll axis, so scrolling along
                // it never brings them into view.
                m_vecHide = new UnityEngine.Vector2(m_scrollPanel.width / 2, m_scrollPanel.height * 2);
            }
            else
            {
                m_updatePositionFun = UpdatePositionY;
                m_vecHide = new UnityEngine.Vector2(-m_scrollPanel.width * 2, -m_scrollPanel.height / 2);
            }
        }

        protected override void OnDestroy()
        {
            // Cells in both the active list and the pool are destroyed before both lists are
            // cleared.
            base.OnDestroy();
            List<IOptimalScrollPanelCell> tempList;
            for (int i = 0; i < m_listCellItem.Count; i++)
            {
                tempList = m_listCellItem[i];
                for (int j = 0; j < tempList.Count; j++)
                {
                    tempList[j].Destroy();
                }
            }
            for (int i = 0; i < m_listCellItemTemp.Count; i++)
            {
                tempList = m_listCellItemTemp[i];
                for (int j = 0; j < tempList.Count; j++)
                {
                    tempList[j].Destroy();
                }
            }
            m_listCellItem.Clear();
            m_listCellItemTemp.Clear();
        }

        private void OnClipMove(UIPanel panel)
        {
            m_updatePositionFun();
        }

        private void UpdatePositionY()
        {
            // Scroll distance is -clipOffset.y. It is clamped to zero at the top and, when
            // m_dragSize exceeds the view height, to the content end, so overscroll does not shift
            // the range.
            Vector2 clipOffset = m_scrollPanel.clipOffset;
            if (clipOffset.y > 0)
            {
                clipOffset.y = 0;
            }

            float offset = m_dragSize - viewHeight;
            if (offset > 0 && clipOffset.y < -offset)
            {
                clipOffset.y = -offset;
            }
            // Keeps a one-line margin. With pitch 80, view height 400 and clipOffset.y -200, start
            // is 200/80 = 2 minus 1 = 1 and end is 600/80 = 7 plus 1 = 8, then both are clamped to
            // 0 and m_intLineCount - 1.
            int intTempStart = (int)(-clipOffset.y / m_cellSize) - 1;
            int intTempEnd = (int)(-(clipOffset.y - viewHeight) / m_cellSize) + 1;
            if (intTempStart < 0)
            {
                intTempStart = 0;
            }

            // With no data the end becomes -1, so ResetCell pools every line and builds none.
            if (intTempEnd >= m_intLineCount)
            {
                intTempEnd = m_intLineCount - 1;
            }

            ResetCell(intTempStart, intTempEnd);
        }

        private void UpdatePositionX()
        {
            // Horizontal mirror: the distance is clipOffset.x itself, clamped to 0 and to
            // m_dragSize minus the view width.
            Vector2 clipOffset = m_scrollPanel.clipOffset;
            if (clipOffset.x < 0)
            {
                clipOffset.x = 0;
            }

            float offset = m_dragSize - viewWidth;
            if (offset > 0 && clipOffset.x > offset)
            {
                clipOffset.x = offset;
            }

            int intTempStart = (int)(clipOffset.x / m_cellSize) - 1;
            int intTempEnd = (int)((clipOffset.x + viewWidth) / m_cellSize) + 1;
            if (intTempStart < 0)
            {
                intTempStart = 0;
            }

            if (intTempEnd >= m_intLineCount)
            {
                intTempEnd = m_intLineCount - 1;
            }

            ResetCell(intTempStart, intTempEnd);
        }

        private void ResetCell(int intStartLine,int intEndLine)
        {
            // Pools lines outside the new range, or every line during a refresh. i advances only
            // when nothing was removed, because RemoveAt shifts the later entries down.
            for (int i = 0; i < m_listCellItem.Count; )
            {
                m_tempList = m_listCellItem[i];
                if (m_isReflesh || intStartLine > m_tempList[0].intLineIndex || intEndLine < m_tempList[0].intLineIndex)
                {
                    m_listCellItem.RemoveAt(i);
                    AddItemInPool(m_tempList);
                }
                else
                {
                    ++i;
                }
            }

            int intStart = -1;
            int intEnd = -1;
            // After a refresh the list is empty, so intEnd is placed just before the start to make
            // appending begin at intStartLine.
            if (m_isReflesh)
            {
                intEnd = intStartLine - 1;
                m_isReflesh = false;
            }

            // The remaining lines are contiguous and ordered, so the first and last give the range
            // already on screen.
            if (0 < m_listCellItem.Count)
            {
                intStart = m_listCellItem[0][0].intLineIndex;
                intEnd = m_listCellItem[m_listCellItem.Count - 1][0].intLineIndex;
            }

            if (intStart > intStartLine)
            {
                while (intStart > intStartLine)
                {
                    intStart--;
                    m_listCellItem.Insert(0, onGetItem(intStart));
                }
            }
            else if (intEnd < intEndLine)
            {
                // An empty list without a refresh leaves intEnd at -1; moving it to just before
                // intStartLine makes appending start at the range start.
                intEnd = intEnd != -1 ? intEnd : intStartLine - 1;
                while (intEnd < intEndLine)
                {
                    intEnd++;
                    m_listCellItem.Add(onGetItem(intEnd));
                }
            }
        }

        /// <summary>
        /// Indices become -1 and the cells move to the parking point; their data stays until the
        /// line is reused.
        /// </summary>
        private void AddItemInPool(List<IOptimalScrollPanelCell> item)
        {
            for (int i = 0; i < item.Count; i++)
            {
                item[i].intLineIndex = -1;
                item[i].intSubIndex = -1;
                item[i].SetPosition(m_vecHide.x, m_vecHide.y);
            }
            m_listCellItemTemp.Add(item);
        }

        private List<IOptimalScrollPanelCell> GetItemInPoolList(int intLine)
        {
            List<IOptimalScrollPanelCell> tempList = null;

            m_tempPos = offsetPosition + m_vecLineDis * intLine;

            int intIndex = intLine * m_intSubCount;
            int intArrLength = (m_listData as IList).Count;
            if (0 < m_listCellItemTemp.Count)
            {
                tempList = m_listCellItemTemp[0];

                for (int i = 0; i < tempList.Count; i++)
                {
                    intIndex = intLine * m_intSubCount + i;
                    m_tempItem = tempList[i];
                    if (intIndex < intArrLength)
                    {
                        m_tempItem.intLineIndex = intLine;
                        m_tempItem.intSubIndex = i;
                        m_tempItem.SetData((m_listData as IList)[intIndex]);
                        m_tempItem.SetPosition(m_tempPos.x, m_tempPos.y);
                    }
                    else
                    {
                        m_tempItem.intLineIndex = -1;
                        m_tempItem.intSubIndex = -1;
                        m_tempItem.SetPosition(m_vecHide.x, m_vecHide.y);
                    }
                    m_tempPos += m_vecSubDis;
                }
                m_listCellItemTemp.RemoveAt(0);
            }
            else
            {
                tempList = new List<IOptimalScrollPanelCell>();
                for (int i = 0; i < m_intSubCount; i++)
                {
                    // Only new cells are opened; pooled cells were opened when first built.
                    m_tempItem = onGetCellItem();
                    tempList.Add(m_tempItem);
                    intIndex = intLine * m_intSubCount + i;
                    if (intIndex < intArrLength)
                    {
                        m_tempItem.intLineIndex = intLine;
                        m_tempItem.intSubIndex = i;
                        m_tempItem.SetData((m_listData as IList)[intIndex]);
                        m_tempItem.SetPosition(m_tempPos.x, m_tempPos.y);
                    }
                    else
                    {
                        m_tempItem.intLineIndex = -1;
                        m_tempItem.intSubIndex = -1;
                        m_tempItem.SetPosition(m_vecHide.x, m_vecHide.y);
                    }
                    m_tempItem.Open();
                    m_tempPos += m_vecSubDis;
                }
            }
            return tempList;
        }

        /// <summary>
        /// Same steps as GetItemInPoolList, reading items with Array.GetValue.
        /// </summary>
        private List<IOptimalScrollPanelCell> GetItemInPoolArr(int intLine)
        {
            List<IOptimalScrollPanelCell> tempList = null;

            m_tempPos = offsetPosition + m_vecLineDis * intLine;

            int intIndex = intLine * m_intSubCount;
            int intArrLength = m_arrData.Length;
            if (0 < m_listCellItemTemp.Count)
            {
                tempList = m_listCellItemTemp[0];

                for (int i = 0; i < tempList.Count; i++)
                {
                    intIndex = intLine * m_intSubCount + i;
                    m_tempItem = tempList[i];
                    if (intIndex < intArrLength)
                    {
                        m_tempItem.intLineIndex = intLine;
                        m_tempItem.intSubIndex = i;
                        m_tempItem.SetData(m_arrData.GetValue(intIndex));
                        m_tempItem.SetPosition(m_tempPos.x, m_tempPos.y);
                    }
                    else
                    {
                        m_tempItem.intLineIndex = -1;
                        m_tempItem.intSubIndex = -1;
                        m_tempItem.SetPosition(m_vecHide.x, m_vecHide.y);
                    }
                    m_tempPos += m_vecSubDis;
                }
                m_listCellItemTemp.RemoveAt(0);
            }
            else
            {
                tempList = new List<IOptimalScrollPanelCell>();
                for (int i = 0; i < m_intSubCount; i++)
                {
                    m_tempItem = onGetCellItem();
                    tempList.Add(m_tempItem);
                    intIndex = intLine * m_intSubCount + i;
                    if (intIndex < intArrLength)
                    {
                        m_tempItem.intLineIndex = intLine;
                        m_tempItem.intSubIndex = i;
                        m_tempItem.SetData(m_arrData.GetValue(intIndex));
                        m_tempItem.SetPosition(m_tempPos.x, m_tempPos.y);
                    }
                    else
                    {
                        m_tempItem.intLineIndex = -1;
                        m_tempItem.intSubIndex = -1;
                        m_tempItem.SetPosition(m_vecHide.x, m_vecHide.y);
                    }
                    m_tempItem.Open();

                    m_tempPos += m_vecSubDis;
                }
            }
            return tempList;
        }

        /// <summary>
        /// Same steps as GetItemInPoolList, indexing the NxListData directly.
        /// </summary>
        private List<IOptimalScrollPanelCell> GetItemInPoolNx(int intLine)
        {
            List<IOptimalScrollPanelCell> tempList = null;

            m_tempPos = offsetPosition + m_vecLineDis * intLine;

            int intIndex = intLine * m_intSubCount;
            int intArrLength = m_nxlistData.Count;
            if (0 < m_listCellItemTemp.Count)
            {
                tempList = m_listCellItemTemp[0];

                for (int i = 0; i < tempList.Count; i++)
                {
                    intIndex = intLine * m_intSubCount + i;
                    m_tempItem = tempList[i];
                    if (intIndex < intArrLength)
                    {
                        m_tempItem.intLineIndex = intLine;
                        m_tempItem.intSubIndex = i;
                        m_tempItem.SetData(m_nxlistData[intIndex]);
                        m_tempItem.SetPosition(m_tempPos.x, m_tempPos.y);
                    }
                    else
                    {
                        m_tempItem.intLineIndex = -1;
                        m_tempItem.intSubIndex = -1;
                        m_tempItem.SetPosition(m_vecHide.x, m_vecHide.y);
                    }
                    m_tempPos += m_vecSubDis;
                }
                m_listCellItemTemp.RemoveAt(0);
            }
            else
            {
                tempList = new List<IOptimalScrollPanelCell>();
                for (int i = 0; i < m_intSubCount; i++)
                {
                    m_tempItem = onGetCellItem();
                    tempList.Add(m_tempItem);
                    intIndex = intLine * m_intSubCount + i;
                    if (intIndex < intArrLength)
                    {
                        m_tempItem.intLineIndex = intLine;
                        m_tempItem.intSubIndex = i;
                        m_tempItem.SetData(m_nxlistData[intIndex]);
                        m_tempItem.SetPosition(m_tempPos.x, m_tempPos.y);
                    }
                    else
                    {
                        m_tempItem.intLineIndex = -1;
                        m_tempItem.intSubIndex = -1;
                        m_tempItem.SetPosition(m_vecHide.x, m_vecHide.y);
                    }
                    m_tempItem.Open();
                    m_tempPos += m_vecSubDis;
                }
            }
            return tempList;
        }
    }
}
