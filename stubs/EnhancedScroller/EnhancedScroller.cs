// Stand-in for EnhancedScroller (EnhancedUI's recycling scroll list), headless: the scroller, its cell view
// base class and the delegate that feeds it.
// The scroller builds a "Container" child (RectTransform) in Awake. ReloadData recycles every cell it shows,
// asks its Delegate for the number of cells and for each cell's view (the delegate calls GetCellView with a
// prefab, which hands back a recycled view of that prefab or instantiates one under the Container), and
// sizes the Container to the sum of the cells' sizes.
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);

        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);

        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public class EnhancedScrollerCellView : MonoBehaviour
    {
        // The prefab this view was made from, so a recycled view is only handed out for the same prefab.
        internal EnhancedScrollerCellView m_pPrefab;
    }

    public class EnhancedScroller : MonoBehaviour
    {
        private RectTransform m_pContainer;
        private readonly List<EnhancedScrollerCellView> m_pActiveCellViews = new List<EnhancedScrollerCellView>();
        private readonly List<EnhancedScrollerCellView> m_pRecycledCellViews = new List<EnhancedScrollerCellView>();

        public IEnhancedScrollerDelegate Delegate { get; set; }

        private void Awake()
        {
            GetContainer();
        }

        private RectTransform GetContainer()
        {
            if (m_pContainer == null)
            {
                GameObject pContainer = new GameObject("Container", typeof(RectTransform));
                pContainer.transform.parent = transform;
                m_pContainer = pContainer.GetComponent<RectTransform>();
            }
            return m_pContainer;
        }

        public void ReloadData()
        {
            foreach (EnhancedScrollerCellView pCellView in m_pActiveCellViews)
            {
                if (pCellView != null)
                {
                    pCellView.gameObject.SetActive(false);
                    m_pRecycledCellViews.Add(pCellView);
                }
            }
            m_pActiveCellViews.Clear();
            if (Delegate == null)
            {
                return;
            }
            float fSize = 0f;
            int iCount = Delegate.GetNumberOfCells(this);
            for (int i = 0; i < iCount; i++)
            {
                fSize += Delegate.GetCellViewSize(this, i);
                EnhancedScrollerCellView pCellView = Delegate.GetCellView(this, i, i);
                pCellView.gameObject.SetActive(true);
                m_pActiveCellViews.Add(pCellView);
            }
            RectTransform pContainer = GetContainer();
            pContainer.sizeDelta = new Vector2(pContainer.sizeDelta.x, fSize);
        }

        /// <summary>A view of the prefab: a recycled one if there is one, else a new one under the Container.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            for (int i = 0; i < m_pRecycledCellViews.Count; i++)
            {
                EnhancedScrollerCellView pRecycled = m_pRecycledCellViews[i];
                if (pRecycled != null && pRecycled.m_pPrefab == cellPrefab)
                {
                    m_pRecycledCellViews.RemoveAt(i);
                    return pRecycled;
                }
            }
            GameObject pObject = Object.Instantiate(cellPrefab.gameObject, GetContainer());
            EnhancedScrollerCellView pCellView = pObject.GetComponent<EnhancedScrollerCellView>();
            pCellView.m_pPrefab = cellPrefab;
            return pCellView;
        }
    }
}
