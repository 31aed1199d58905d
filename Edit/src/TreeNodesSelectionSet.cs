/*
 * Keeps an ordered list of selected TreeView nodes and answers questions about the scene objects
 * stored in their Tag properties. Every public mutator, and the range addition behind Expand,
 * changes the list and then raises SelectionChanged once. Range selection walks the tree in
 * preorder, backwards with GetNextFlat(..., false) and forwards with true, to collect the nodes
 * between two clicks. The queries read tags as SceneItemExp or SectionExp to report types, layers
 * and visibility. The branch check needs the tree passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

namespace Edit
{
    class TreeNodesSelectionSet
    {
        public delegate void TreeNodesSelectionSetEvent();
        /// <summary>
        /// Raised even when nothing changed, such as when Remove is called with a node that is not
        /// selected.
        /// </summary>
        public event TreeNodesSelectionSetEvent SelectionChanged;

        /// <summary>
        /// Insertion order is kept and duplicates are not filtered, so Add, AddAll or Expand can
        /// list a node twice; GetFirstSafe returns the earliest entry.
        /// </summary>
        private System.Collections.ArrayList m_nodesArray = new ArrayList();
        /// <summary>
        /// Read only by IsOnlyOneObjectFromEachBranchSelected; the parameterless constructor leaves
        /// it null, so that check throws once the selection is non-empty.
        /// </summary>
        private System.Windows.Forms.TreeView m_tree;

        public TreeNodesSelectionSet()
        {
        }

        public TreeNodesSelectionSet(System.Windows.Forms.TreeView aTree)
        {
            m_tree = aTree;
        }

        public int Count
        {
            get
            {
                return (m_nodesArray.Count);
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return (m_nodesArray.GetEnumerator());
        }

        public int IndexOf(object value)
        {
            return (m_nodesArray.IndexOf(value));
        }

        /// <summary>
        /// Tags that are not SceneItemExp are skipped; SectionExp tags are kept because SectionExp
        /// derives from SceneItemExp.
        /// </summary>
        public ArrayList GetSelectedSceneItems()
        {
            ArrayList resultArray = new ArrayList();
            System.Collections.IEnumerator enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                System.Windows.Forms.TreeNode obj = enumerator.Current as System.Windows.Forms.TreeNode;
                SceneItemExp sceneItemExp = obj.Tag as SceneItemExp;
                if (sceneItemExp == null)
                    continue;
                resultArray.Add(sceneItemExp);
            }

            return resultArray;
        }

        public bool IsOnlyOneObjectFromEachBranchSelected()
        {
            if (this.Count == 0)
                return false;
            // Each top-level node's whole subtree counts as one branch. Example: root A with
            // selected children B and C counts 2, so the result is false; a node listed twice
            // still counts once.
            for (int i = 0; i < m_tree.Nodes.Count; i++)
            {
                if (GetSelectedNodesCountInBranch(m_tree.Nodes[i]) > 1)
                    return (false);
            }

            return (true);
        }

        private int GetSelectedNodesCountInBranch(TreeNode rootNode)
        {
            int result = 0;
            if (HasNode(rootNode))
                result++;
            for (int i = 0; i < rootNode.Nodes.Count; i++)
            {
                result += GetSelectedNodesCountInBranch(rootNode.Nodes[i]);
            }

            return (result);
        }

        private bool HasNode(System.Windows.Forms.TreeNode node)
        {
            int index = m_nodesArray.IndexOf(node);
            if (index < 0)
                return (false);
            return true;
        }

        public void Expand(System.Windows.Forms.TreeNode node, System.Windows.Forms.TreeNode nodePrevClick)
        {
            if (node == null)
                return;
            if (nodePrevClick == null)
                return;

            // Nodes are appended without clearing or removing duplicates.
            ArrayList arrayTemp = new ArrayList();
            GetSemiRange(nodePrevClick, node, arrayTemp);

            AddRange(arrayTemp);
        }
        /// <summary>
        /// Gets subset of nodes starting from node1 (inclusive) 
        /// and ending next to node0, which is left out 
        /// The direction of iteration does not matter.
        /// </summary>
        public void GetSemiRange(System.Windows.Forms.TreeNode node0, System.Windows.Forms.TreeNode node1, System.Collections.ArrayList aSet)
        {
            // The backward walk is tried first; if it reaches the start without meeting node0, the
            // set is rebuilt by walking forward. Trace over A, B, C, D with node0 = D and node1 =
            // B: backward gives B, A, then null; forward gives B, C and stops at D. If node0 is
            // never met, including when node0 == node1, the set ends as node1 and every node after
            // it.
            aSet.Clear();
            System.Windows.Forms.TreeNode nodeCurr = node1;
            do
            {
                aSet.Add(nodeCurr);
                nodeCurr = GetNextFlat(nodeCurr, false);
                if (nodeCurr == node0)
                    return;
            } while (nodeCurr != null);

            aSet.Clear();
            nodeCurr = node1;
            do
            {
                aSet.Add(nodeCurr);
                nodeCurr = GetNextFlat(nodeCurr, true);
                if (nodeCurr == node0)
                    return;
            } while (nodeCurr != null);
        }

        /// <summary>
        /// Forward steps follow preorder: the first child, else the next sibling, else the next
        /// sibling of the nearest ancestor that has one. Backward steps go to the deepest last
        /// descendant of the previous sibling, else to the parent. A top-level node with nothing
        /// further in that direction gives null.
        /// </summary>
        private System.Windows.Forms.TreeNode GetNextFlat(System.Windows.Forms.TreeNode node, bool bNext)
        {
            if (bNext)
            {
                {
                    if (node.FirstNode != null)
                        return node.FirstNode;
                }
                if (node.NextNode != null)
                    return (node.NextNode);
            }
            else
            {
                if (node.PrevNode != null)
                    return GetLastInBranch(node.PrevNode);
            }

            if (node.Parent == null)
                return (null);

            if (bNext)
            {
                if (node.Nodes.Count > 0)
                    return node.Nodes[0];
                else
                    return GetNextParent(node);
            }
            else
                return (node.Parent);            
        }

        private System.Windows.Forms.TreeNode GetLastInBranch(System.Windows.Forms.TreeNode node)
        {
            // Descends through LastNode until it reaches a leaf, which is the last node of the
            // subtree in preorder.
            while (true)
            {
                if (node.Nodes.Count == 0)
                    return node;
                node = node.LastNode;
            }
        }

        private System.Windows.Forms.TreeNode GetNextParent(System.Windows.Forms.TreeNode node)
        {
            // Example: C is the last child of B, B is the last child of A, and A has next sibling
            // D, so C gives D; past the last top-level node the result is null.
            while (node != null && node.Parent != null)
            {
                if (node.Parent.NextNode != null)
                    return node.Parent.NextNode;
                else
                    node = node.Parent;
            }

            return null;
        }

        public System.Windows.Forms.TreeNode GetFirstSafe()
        {
            if (this.Count == 0)
                return null;
            return m_nodesArray[0] as System.Windows.Forms.TreeNode;
        }

        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)   
                SelectionChanged();
        }

        public void Clear()
        {
            m_nodesArray.Clear();
            OnSelectionChanged();
        }

        public void Remove(System.Windows.Forms.TreeNode obj)
        {
            m_nodesArray.Remove(obj);
            OnSelectionChanged();
        }

        public int Add(System.Windows.Forms.TreeNode value)
        {
            int result = m_nodesArray.Add(value);
            OnSelectionChanged();
            return (result);
        }

        private void AddRange(ArrayList collection)
        {
            m_nodesArray.AddRange(collection);
            OnSelectionChanged();
        }

        /// <summary>
        /// The event fires once, after the whole recursion, because the helper writes to the list
        /// directly.
        /// </summary>
        public void AddAll(System.Windows.Forms.TreeNodeCollection nodes, bool bDrillDown)
        {
            RecursiveAddAllNodesFromTree(nodes, bDrillDown);
            OnSelectionChanged();
        }

        void RecursiveAddAllNodesFromTree(System.Windows.Forms.TreeNodeCollection nodes, bool bDrillDown)
        {
            // Each collection is added whole before its nodes are descended into. Example: roots A
            // and B with children A1 and B1 give A, B, A1, B1.
            m_nodesArray.AddRange(nodes);
            if (bDrillDown == false)
                return;

            System.Collections.IEnumerator enumerator = nodes.GetEnumerator();
            while (enumerator.MoveNext())
            {
                System.Windows.Forms.TreeNode currNode = enumerator.Current as System.Windows.Forms.TreeNode;
                RecursiveAddAllNodesFromTree(currNode.Nodes, bDrillDown);
            }
        }

        /// <summary>
        /// Returns the shared section type, or an empty string when the selection is empty, mixed,
        /// or holds a non-item tag. Plain items' type names are compared like sections' types.
        /// </summary>
        public string GetObjectsType()
        {
            if (Count == 0)
                return "";
            string type = "";
            System.Collections.IEnumerator enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                System.Windows.Forms.TreeNode treeNode = enumerator.Current as System.Windows.Forms.TreeNode;
                // Sections are tested first because SectionExp is also a SceneItemExp; they
                // compare GetSectionType, while other items compare GetTypeName.
                SectionExp section = treeNode.Tag as SectionExp;
                if (section == null)
                {
                    SceneItemExp sceneItemExp = treeNode.Tag as SceneItemExp;
                    if (sceneItemExp == null)
                        return "";
                    if (type != "" && type != sceneItemExp.GetTypeName())
                        return "";
                    type = sceneItemExp.GetTypeName();
                }
                else
                {
                    // An empty SectionExp tag throws here, because GetISection returns null for
                    // it.
                    string objType = section.GetISection().GetSectionType();
                    if (type == "")
                        type = objType;
                    if (type != objType)
                        return "";
                }
            }
            return type;
        }

        /// <summary>
        /// Returns true at the first selected item on another layer than the first item's, and false
        /// when all share one layer, including an empty selection; a node without a SceneItemExp
        /// tag throws.
        /// </summary>
        public bool IsMultipleLayers()
        {
            bool bFirst = true;
            string layerName = "";
            System.Collections.IEnumerator enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                System.Windows.Forms.TreeNode treeNode = enumerator.Current as System.Windows.Forms.TreeNode;
                SceneItemExp item = treeNode.Tag as SceneItemExp;
                string currLayer = item.GetLayerName();
                if (bFirst)
                {
                    layerName = currLayer;
                    bFirst = false;
                }
                if (layerName != currLayer)
                    return true;
            }
            return false;
        }

        public void ShowAll(bool bShow)
        {
            ShowAll(bShow, false);
        }

        public void ShowAll(bool bShow, bool bIncludeChildren)
        {
            System.Collections.IEnumerator enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                System.Windows.Forms.TreeNode treeNode = enumerator.Current as System.Windows.Forms.TreeNode;
                SceneItemExp item = treeNode.Tag as SceneItemExp;
                // Sections take the SectionExp overload, which passes bIncludeChildren on to Show;
                // all other tags use SetVisible(bool). The as-cast result is used unchecked, so
                // IsSection must be true only for SectionExp tags.
                bool bIncludeChildren2 = false;
                if (bIncludeChildren)
                    bIncludeChildren2 = item.IsSection();
                if (bIncludeChildren2)
                {
                    SectionExp currSection = item as SectionExp;
                    currSection.SetVisible(bShow, bIncludeChildren);
                }
                else
                    item.SetVisible(bShow);
            }
        }
    }
}
