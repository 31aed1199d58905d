/*
 * Shows a loaded CAD model as a tree of sections and scene items, with a panel of controls for the
 * selected item, and turns menu, button and key actions into calls on the model followed by a
 * repaint of the view. The host opens it through the static Display with COM pointers and sends
 * model events to OnEvent, and both share one instance. A tree click goes through BeforeSelect,
 * which records the modifier keys, and then AfterSelect, which runs ProcessSelection and refreshes
 * the panel through UpdateSelectedItemBlock. The selection set paints its nodes, raises
 * SelectionChanged to configure the position form, and is reported to the host view. Batched
 * transforms clear a static flag so that model events do not rebuild the tree at every step.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Edit
{
	public class Explorer : Form
	{
		/// <summary>
		/// Class identifiers as returned by GetActualClass. The members count up from 0 in order,
		/// so eSceneItem is 7 and __MaxId equals the member count of 15.
		/// </summary>
		public enum KernelCadClassId
		{
			eC3DSectionId,
			eCSectSORId,
			eMeshSectBaseId,
			ePointArraySectionId,
			eLabel3DId,
			eSegmentStripSectionId,
			eViewPointId,
			eSceneItem,
			eLineSectionId,
			eOverlayId,
			eMeasurementId,
			eSectionOccId,
			eBRepTextSectionId,
			eBRepCharSectionId,
			eSmartLabelId,
			__MaxId = 15
		}

		/// <summary>
		/// Row numbers for the tree image pairs. eSceneItem has no entry, so from eLineSectionIdx
		/// on each value is one below its class id: eLineSectionId 8 maps to eLineSectionIdx 7.
		/// __ErrorIdx marks a class that has no row.
		/// </summary>
		private enum ClassTypeIndex
		{
			eC3DSectionIdx,
			eCSectSORIdx,
			eMeshSectBaseIdx,
			ePointArraySectionIdx,
			eLabel3DIdx,
			eSegmentStripSectionIdx,
			eViewPointIdx,
			eLineSectionIdx,
			eOverlayIdx,
			eMeasurementIdx,
			eSectionOccIdx,
			eBRepTextSectionIdx,
			eBRepCharSectionIdx,
			eSmartLabelIdx,
			__ErrorIdx = -1
		}

		private enum Functionality
		{
			eView,
			eImmediateOperations,
			eEditors
		}

        /// <summary>
        /// The single window shared by Display, OnEvent and OnFormClosing. Display sets it and
        /// closing the form clears it.
        /// </summary>
        private static Explorer m_theExplorer = null;

		private SydaNex.IModel m_iModel;

		private SydaNex.IView m_iView;

		/// <summary>
		/// A cast of m_iView that is made on the first owner notification and then reused.
		/// </summary>
		private IViewAdaptorPriv_KC m_iViewAdaptorPriv;

		/// <summary>
		/// A list object that the model creates once and that is refilled on every selection
		/// notification.
		/// </summary>
		private SydaNex.IListUnkn_KC64 m_iListNotify;

        /// <summary>
        /// Static switch read by OnEvent. It is cleared around batched model changes so that each
        /// change does not rebuild the tree.
        /// </summary>
        private static bool fEnableUpdateOnModelChange = true;

		private ModelEditorExp m_modelEditor;

		/// <summary>
		/// The node most recently reported by AfterSelect or SelectItem. Renaming writes to its
		/// text.
		/// </summary>
		private TreeNode m_SelectedNode;

		/// <summary>
		/// The item shown in the detail panel. With several nodes selected it is the one clicked
		/// last, and ClearSelection sets it to null.
		/// </summary>
		private SceneItemExp m_SelectedItem;

		/// <summary>
		/// Re-entry guard for UpdateSelectedItemBlock. The checkbox handlers also read it, so the
		/// panel setting Checked does not act on the model.
		/// </summary>
		private bool m_bWorkingUpdatePage;

		/// <summary>
		/// Set by BeforeSelect from the live modifier keys and reset by ProcessSelection once used.
		/// </summary>
		private bool m_bControlDown;

		private bool m_bShiftDown;

		/// <summary>
		/// Guard that stops ProcessSelection from running again when it sets the tree's selected
		/// node itself.
		/// </summary>
		private bool m_bWorking;

		/// <summary>
		/// Anchor for Shift and Ctrl+Shift range selection, which is the node handled by the
		/// previous click.
		/// </summary>
		private TreeNode m_nodePrevSelection;

		/// <summary>
		/// The multi-selection. It decides which nodes are highlighted and raises SelectionChanged.
		/// </summary>
		private TreeNodesSelectionSet m_selection;

		/// <summary>
		/// Whether selection changes are reported to the host view. UpdateNotify reads it from the
		/// view context.
		/// </summary>
		private bool m_bNotify;

		/// <summary>
		/// Client id received in Display and passed to Notify and to UnregisterNotifyClient.
		/// </summary>
		private long m_ClientID_EventNotify;

        /// <summary>
        /// Static copy of EditPolygonPanelImageList, set in the constructor so other code can reach
        /// the images without this form.
        /// </summary>
        public static ImageList g_EditPolygonPanelImageList;

		private IContainer components;

		private SplitContainer TreeViewAndControlsSplitContainer;

		private TreeView ModelTreeView;

		private GroupBox ItemControlsGroupBox;

		private Button bnGoTo;

		private Button bnSetCurrent;

		private CheckBox cbShowLocalFrame;

		private CheckBox cbVisible;

		private Label lblLayer;

		private Label lblName;

		private Label lblObjectType;

		private Label lblItemType;

		private Label lblChangePosition;

		private Label lblItemTypeValue;

		private Label lblLayerValue;

		private TextBox tbName;

		private Label lblObjectTypeValue;

		private MenuStrip mExplorerMenu;

		private ToolStripMenuItem toolStripMenuItem1;

		private Button bnDown;

		private Button bnUp;

		private ToolStripMenuItem toolStripMenuItem2;

		private ToolStripMenuItem toolStripMenuItem3;

		private ToolStripMenuItem deleteToolStripMenuItem;

		private ToolStripMenuItem detachToolStripMenuItem;

		private ToolStripMenuItem joinToolStripMenuItem;

		private ToolStripMenuItem hideToolStripMenuItem;

		private ToolStripMenuItem showToolStripMenuItem;

		private ToolStripMenuItem selectAllToolStripMenuItem;

		private ToolStripMenuItem clearSelectionToolStripMenuItem;

		private ImageList ModelExplorerTreeViewImageList;

		private ToolStripMenuItem viewToolStripMenuItem;

		private ToolStripMenuItem hideAllToolStripMenuItem;

		private ToolStripMenuItem showAllToolStripMenuItem;

		private ToolStripMenuItem joinToCurToolStripMenuItem;

		private ToolStripMenuItem subtractToolStripMenuItem;

		private ToolStripMenuItem replicateToolStripMenuItem;

		private Button btnPosition;

        public ImageList EditPolygonPanelImageList;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem newObjectMainMnuItem;

        /// <summary>
        /// Built once together with the form and hidden rather than closed, so its event handlers
        /// stay wired across repeated opens.
        /// </summary>
        private PositionAndOrientationForm m_poForm = new PositionAndOrientationForm();

		/// <summary>
		/// Connects the selection set and the position form to this form's handlers. Model and view
		/// stay null until Display assigns them, which happens before Show.
		/// </summary>
		public Explorer()
		{
			this.InitializeComponent();
			this.m_bWorkingUpdatePage = false;
			this.m_bNotify = false;
			this.m_SelectedItem = null;
			this.m_SelectedNode = null;
			this.m_iModel = null;
			this.m_iView = null;
			this.m_iViewAdaptorPriv = null;
			this.m_iListNotify = null;
			this.m_bControlDown = false;
			this.m_bShiftDown = false;
			this.m_bWorking = false;
			this.m_nodePrevSelection = null;
			this.m_selection = new TreeNodesSelectionSet(this.ModelTreeView);
			this.m_selection.SelectionChanged += new TreeNodesSelectionSet.TreeNodesSelectionSetEvent(this.EventSelectionChanged);
			this.m_ClientID_EventNotify = 0L;
			this.m_poForm.ApplyTransformation += new PositionAndOrientationForm.PositionAndOrientationFormEvent(this.EventApplyTransformationFromPOForm);
			this.m_poForm.ResetOrientation += new PositionAndOrientationForm.PositionAndOrientationFormEvent(this.EventResetOrientationFromPOForm);
			this.m_poForm.CloseForm += new PositionAndOrientationForm.PositionAndOrientationFormEvent(this.EventClosePOForm);
			this.m_poForm.MoveLocalFrameOrigin += new PositionAndOrientationForm.PositionAndOrientationFormEvent(this.EventMoveLocalFrameOrigin);
			Explorer.g_EditPolygonPanelImageList = this.EditPolygonPanelImageList;
		}

        public void SetFunctionality(int functionality)
		{
		}

		/// <summary>
		/// Each read wraps m_iModel in a new ModelExp, so the property always reflects the current
		/// model pointer.
		/// </summary>
		private ModelExp Model
		{
			get
			{
				return new ModelExp(this.m_iModel);
			}
		}

		/// <summary>
		/// Copies context boolean 10 into m_bNotify, which gates NotifyOwnerSelectionChanged.
		/// Without a view the flag keeps its earlier value.
		/// </summary>
		public void UpdateNotify()
		{
			if (this.m_iView == null)
			{
				return;
			}
			SydaNex.IKCContext iKCContext = (SydaNex.IKCContext)this.m_iView;
			if (iKCContext == null)
			{
				return;
			}
			this.m_bNotify = iKCContext.GetBoolParam(10);
		}

		/// <summary>
		/// Runs on the first Show, after Display has set the model, so the editor attaches to the
		/// real model. The panel minimum of 360 matches the width the group box is laid out at.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			this.m_modelEditor = new ModelEditorExp();
			this.m_modelEditor.AttachModel(this.m_iModel);
			this.TreeViewAndControlsSplitContainer.Panel2MinSize = 360;
			this.UpdateNotify();
			this.UpdatePageEx();
		}

		/// <summary>
		/// Maps GetActualClass to an image row. eSceneItem and any other unlisted id fall through
		/// to __ErrorIdx.
		/// </summary>
		private Explorer.ClassTypeIndex GetClassIndex(SceneItemExp aSceneItem)
		{
			Explorer.ClassTypeIndex result = Explorer.ClassTypeIndex.__ErrorIdx;
			switch (aSceneItem.GetActualClass())
			{
			case Explorer.KernelCadClassId.eC3DSectionId:
				result = Explorer.ClassTypeIndex.eC3DSectionIdx;
				break;
			case Explorer.KernelCadClassId.eCSectSORId:
				result = Explorer.ClassTypeIndex.eCSectSORIdx;
				break;
			case Explorer.KernelCadClassId.eMeshSectBaseId:
				result = Explorer.ClassTypeIndex.eMeshSectBaseIdx;
				break;
			case Explorer.KernelCadClassId.ePointArraySectionId:
				result = Explorer.ClassTypeIndex.ePointArraySectionIdx;
				break;
			case Explorer.KernelCadClassId.eLabel3DId:
				result = Explorer.ClassTypeIndex.eLabel3DIdx;
				break;
			case Explorer.KernelCadClassId.eSegmentStripSectionId:
				result = Explorer.ClassTypeIndex.eSegmentStripSectionIdx;
				break;
			case Explorer.KernelCadClassId.eViewPointId:
				result = Explorer.ClassTypeIndex.eViewPointIdx;
				break;
			case Explorer.KernelCadClassId.eLineSectionId:
				result = Explorer.ClassTypeIndex.eLineSectionIdx;
				break;
			case Explorer.KernelCadClassId.eOverlayId:
				result = Explorer.ClassTypeIndex.eOverlayIdx;
				break;
			case Explorer.KernelCadClassId.eMeasurementId:
				result = Explorer.ClassTypeIndex.eMeasurementIdx;
				break;
			case Explorer.KernelCadClassId.eSectionOccId:
				result = Explorer.ClassTypeIndex.eSectionOccIdx;
				break;
			case Explorer.KernelCadClassId.eBRepTextSectionId:
				result = Explorer.ClassTypeIndex.eBRepTextSectionIdx;
				break;
			case Explorer.KernelCadClassId.eBRepCharSectionId:
				result = Explorer.ClassTypeIndex.eBRepCharSectionIdx;
				break;
			case Explorer.KernelCadClassId.eSmartLabelId:
				result = Explorer.ClassTypeIndex.eSmartLabelIdx;
				break;
			}
			return result;
		}

		/// <summary>
		/// Each class has two images: the row times two, plus one when IsSelected is true. For a
		/// line section, row 7 gives 14 ("line.bmp") or 15 ("lineSelected.bmp"). Unmapped classes
		/// give -1.
		/// </summary>
		private int GetImageIndex(SceneItemExp aItem)
		{
			Explorer.ClassTypeIndex classIndex = this.GetClassIndex(aItem);
			if (classIndex == Explorer.ClassTypeIndex.__ErrorIdx)
			{
				return -1;
			}
			int imageIndex = (int)classIndex * 2;
			if (aItem.IsSelected())
			{
				imageIndex++;
			}
			return imageIndex;
		}

		/// <summary>
		/// The item's node must already be in the tree, so the fill methods call this after adding
		/// the node. Empty items, unmapped classes and items without a node keep the tree's default
		/// image.
		/// </summary>
		private void UpdateItemTreeImage(SceneItemExp aItem)
		{
			if (aItem == null)
			{
				return;
			}
			if (aItem.IsEmpty())
			{
				return;
			}
			int imageIndex = this.GetImageIndex(aItem);
			if (imageIndex < 0)
			{
				return;
			}
			TreeNode node = this.GetNode(aItem);
			if (node == null)
			{
				return;
			}
			node.ImageIndex = imageIndex;
			node.SelectedImageIndex = imageIndex;
		}

		/// <summary>
		/// Only labels, view points, overlays, measurements and smart labels get their own name.
		/// Every other mapped class reads "Object", and an unmapped class gives an empty string.
		/// </summary>
		private string GetItemTypeName(SceneItemExp item)
		{
			Explorer.ClassTypeIndex classIndex = this.GetClassIndex(item);
			if (classIndex == Explorer.ClassTypeIndex.__ErrorIdx)
			{
				return "";
			}
			switch (classIndex)
			{
			case Explorer.ClassTypeIndex.eLabel3DIdx:
				return "3D Label";
			case Explorer.ClassTypeIndex.eViewPointIdx:
				return "View Point";
			case Explorer.ClassTypeIndex.eOverlayIdx:
				return "Overlay";
			case Explorer.ClassTypeIndex.eMeasurementIdx:
				return "Measurement";
			case Explorer.ClassTypeIndex.eSmartLabelIdx:
				return "Smart Label";
			default:
				return "Object";
			}
		}

		private bool IsSelectedItemSection()
		{
			return this.HasSelectedItem() && this.m_SelectedItem.IsSection();
		}

		/// <summary>
		/// Adds child sections first, each with its own subtree, then adds the section's remaining
		/// items as leaves. Item indexes start at childCount, so the item list is read as starting
		/// with the child sections. With 2 children and 5 items, items 2, 3 and 4 become leaves.
		/// </summary>
		private void AddSectionChilds(SectionExp aSection, TreeNode aSectionNode)
		{
			SydaNex.ISection iSection = aSection.GetISection();
			int childCount = iSection.GetChildCount();
			for (int i = 0; i < childCount; i++)
			{
				SectionExp sectionExp = new SectionExp(iSection.GetChild(i));
				TreeNode treeNode = aSectionNode.Nodes.Add(sectionExp.GetName());
				treeNode.Tag = sectionExp;
				this.UpdateItemTreeImage(sectionExp);
				this.AddSectionChilds(sectionExp, treeNode);
			}
			int itemCount = aSection.GetItemCount();
			int j = childCount;
			while (j < itemCount)
			{
				SceneItemExp item = aSection.GetItem(j);
				TreeNode itemNode = aSectionNode.Nodes.Add(item.GetName());
				itemNode.Tag = item;
				this.UpdateItemTreeImage(item);
				j++;
			}
		}

		/// <summary>
		/// Adds the top-level sections with their subtrees. It runs before TreeViewFillModelItems,
		/// so sections come first among the roots.
		/// </summary>
		private void TreeViewFillModelSections()
		{
			int sectionCount = this.m_iModel.GetSectionCount();
			for (int i = 0; i < sectionCount; i++)
			{
				SectionExp sectionExp = new SectionExp(this.m_iModel.GetSection(i));
				TreeNode treeNode = this.ModelTreeView.Nodes.Add(sectionExp.GetName());
				treeNode.Tag = sectionExp;
				this.UpdateItemTreeImage(sectionExp);
				this.AddSectionChilds(sectionExp, treeNode);
			}
		}

		/// <summary>
		/// Adds the model's loose items as leaf roots after the sections.
		/// </summary>
		private void TreeViewFillModelItems()
		{
			int itemsCount = this.Model.GetItemsCount();
			for (int i = 0; i < itemsCount; i++)
			{
				SceneItemExp item = this.Model.GetItem(i);
				TreeNode treeNode = this.ModelTreeView.Nodes.Add(item.GetName());
				treeNode.Tag = item;
				this.UpdateItemTreeImage(item);
			}
		}

		private TreeNode GetNode(SceneItemExp sceneItem)
		{
			return this.Find(this.ModelTreeView.Nodes, sceneItem);
		}

		/// <summary>
		/// Depth-first search in tree order that returns the first node whose tag equals the item,
		/// or null if none does. Every node is expected to carry a SceneItemExp tag, as the fill
		/// methods set.
		/// </summary>
		private TreeNode Find(TreeNodeCollection branch, SceneItemExp sceneItem)
		{
			int count = branch.Count;
			for (int i = 0; i < count; i++)
			{
				SceneItemExp sceneItemExp = branch[i].Tag as SceneItemExp;
				if (sceneItemExp.IsEqualTo(sceneItem))
				{
					return branch[i];
				}
				TreeNode treeNode = this.Find(branch[i].Nodes, sceneItem);
				if (treeNode != null)
				{
					return treeNode;
				}
			}
			return null;
		}

        /// <summary>
        /// Scrolls the current section's node into view. Nothing happens when there is no current
        /// section or when it has no node.
        /// </summary>
        private void EnsureVisibleCurrentSection()
        {
            SectionExp currentSection = Model.GetCurrentSection();
            if (!currentSection.IsEmpty())
            {
                TreeNode node = this.GetNode(currentSection);
                if (node != null)
                {
                    node.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// The selection is cleared first because it holds nodes that Nodes.Clear() is about to
        /// discard; the tree's own selected node is dropped too, so that Clear() hands no selection
        /// on to the next root. Model sections are added before loose items, and the current
        /// section is scrolled into view last. Without a model the tree stays empty.
        /// </summary>
        private void UpdateTree()
        {
            this.ClearSelection();
            this.ModelTreeView.SelectedNode = null;
            this.ModelTreeView.Nodes.Clear();
            if (this.m_iModel == null)
            {
                return;
            }
            this.TreeViewFillModelSections();
            this.TreeViewFillModelItems();
            this.EnsureVisibleCurrentSection();
        }

        /// <summary>
        /// Stores the panel item, then refreshes the whole panel from it.
        /// </summary>
        private void UpdateSelectedSectionInfo(SceneItemExp theItem)
        {
            this.m_SelectedItem = theItem;
            this.UpdateSelectedItemBlock();
        }

        /// <summary>
        /// When more than one node is selected and they sit on different layers, the label reads
        /// "Multiple". Otherwise it shows the panel item's layer, with an empty layer name shown as
        /// "Default". With no panel item the text is left unchanged.
        /// </summary>
        private void UpdateLayerValueBlock()
		{
			bool multipleLayers = this.MultipleLayers();
			this.lblLayer.Enabled = this.HasSelection();
			this.lblLayerValue.Enabled = this.HasSelection();
			if (multipleLayers)
			{
				this.lblLayerValue.Text = "Multiple";
				return;
			}
			if (this.m_SelectedItem == null)
			{
				return;
			}
			string layerName = this.m_SelectedItem.GetLayerName();
			if (layerName.Length == 0)
			{
				layerName = "Default";
			}
			this.lblLayerValue.Text = layerName;
		}

		/// <summary>
		/// A multi-selection clears and disables the name box, because one name cannot stand for
		/// several items.
		/// </summary>
		private void UpdateItemNameBlock()
		{
			if (this.m_SelectedItem != null)
			{
				if (this.MultipleSelect())
				{
					this.tbName.Text = "";
				}
				else
				{
					this.tbName.Text = this.m_SelectedItem.GetName();
				}
			}
			this.lblName.Enabled = (this.HasSelectedItem() && !this.MultipleSelect());
			this.tbName.Enabled = (this.HasSelectedItem() && !this.MultipleSelect());
		}

		/// <summary>
		/// For a section, the label shows the selection's combined object type and is disabled when
		/// that type is empty. Any other item shows "Scene Item" greyed out.
		/// </summary>
		private void UpdateObjectTypeBlock()
		{
			if (this.IsSelectedItemSection())
			{
				string objectsType = this.m_selection.GetObjectsType();
				if (objectsType != "")
				{
					this.lblObjectType.Enabled = true;
					this.lblObjectTypeValue.Enabled = true;
					this.lblObjectTypeValue.Text = objectsType;
					return;
				}
				this.lblObjectType.Enabled = false;
				this.lblObjectTypeValue.Enabled = false;
				this.lblObjectTypeValue.Text = "";
				return;
			}
			else
			{
				this.lblObjectTypeValue.Text = "Scene Item";
				this.lblObjectTypeValue.Enabled = false;
				this.lblObjectType.Enabled = false;
			}
		}

		private void UpdateItemTypeBlock()
		{
			if (this.m_SelectedItem != null)
			{
				this.lblItemTypeValue.Text = this.GetItemTypeName(this.m_SelectedItem);
			}
			else
			{
				this.lblItemTypeValue.Text = "";
			}
			bool enabled = this.HasSelectedItem() && !this.MultipleSelect();
			this.lblItemType.Enabled = enabled;
			this.lblItemTypeValue.Enabled = enabled;
		}

		/// <summary>
		/// Setting Checked here raises cbVisible_CheckedChanged, which returns at once because this
		/// runs inside the m_bWorkingUpdatePage guard. With a multi-selection the text is greyed,
		/// but the tick still reflects only the panel item.
		/// </summary>
		private void UpdateVisibleCheckBox()
		{
			this.cbVisible.Enabled = this.HasSelectedItem();
			if (this.HasSelectedItem())
			{
				this.SetGrayed(this.cbVisible, this.MultipleSelect());
				this.cbVisible.Checked = !this.m_SelectedItem.IsHidden();
			}
			else
			{
				this.cbVisible.Checked = false;
			}
		}

		/// <summary>
		/// Labels, view points and unmapped classes have no local frame to show.
		/// </summary>
		private bool HasLocalFrame(Explorer.ClassTypeIndex classId)
		{
			return classId != Explorer.ClassTypeIndex.__ErrorIdx && classId != Explorer.ClassTypeIndex.eLabel3DIdx && classId != Explorer.ClassTypeIndex.eViewPointIdx;
		}

		/// <summary>
		/// Only sections report a frame flag, so other items show unchecked. Whether the box is
		/// enabled depends on the class, through HasLocalFrame.
		/// </summary>
		private void UpdateShowLocalFrameCheckBox()
		{
			if (!this.HasSelectedItem())
			{
				return;
			}
			if (this.m_SelectedItem.IsSection())
			{
				SectionExp sectionExp = this.m_SelectedItem as SectionExp;
				this.cbShowLocalFrame.Checked = sectionExp.GetFrameFlag();
			}
			else
			{
				this.cbShowLocalFrame.Checked = false;
			}
			this.SetGrayed(this.cbShowLocalFrame, this.MultipleSelect());
			Explorer.ClassTypeIndex classIndex = this.GetClassIndex(this.m_SelectedItem);
			this.cbShowLocalFrame.Enabled = this.HasLocalFrame(classIndex);
		}

		/// <summary>
		/// The caption depends on the class. Labels read "Edit", view points toggle "default", and
		/// everything else toggles "current". bSelected decides which direction the caption offers.
		/// </summary>
		private string GetActionButtonText(bool bSelected)
		{
			Explorer.ClassTypeIndex classIndex = this.GetClassIndex(this.m_SelectedItem);
			if (classIndex == Explorer.ClassTypeIndex.eLabel3DIdx)
			{
				return "Edit";
			}
			if (classIndex == Explorer.ClassTypeIndex.eViewPointIdx)
			{
				if (!bSelected)
				{
					return "Make default";
				}
				return "Make not default";
			}
			else
			{
				if (!bSelected)
				{
					return "Set current";
				}
				return "Make not current";
			}
		}

		/// <summary>
		/// The button only acts on a single section, but its caption is refreshed for any selected
		/// item.
		/// </summary>
		private void UpdateSetCurrentButton()
		{
			this.bnSetCurrent.Enabled = (this.HasSelectedItem() && !this.MultipleSelect() && this.IsSelectedItemSection());
			if (this.HasSelectedItem())
			{
				bool bSelected = this.m_SelectedItem.IsSelected();
				this.bnSetCurrent.Text = this.GetActionButtonText(bSelected);
			}
		}

		/// <summary>
		/// Returns an empty SectionExp when nothing is selected and null when the parent is not a
		/// section. UpdateUpDownControls treats both cases as top level.
		/// </summary>
		private SectionExp GetSelectedItemParent()
		{
			if (!this.HasSelectedItem())
			{
				return new SectionExp();
			}
			SceneItemExp parent = this.m_SelectedItem.GetParent();
			if (!parent.IsSection())
			{
				return null;
			}
			SydaNex.IItem iItem = parent.GetIItem();
			return new SectionExp(iItem);
		}

		/// <summary>
		/// Counts the siblings of a selected section. Without a section parent these are the
		/// model's top-level sections; otherwise they are the parent's children.
		/// </summary>
		private void UpdateUpDownControls()
		{
			int siblingCount = 0;
			if (this.HasSelectedItem() && this.m_SelectedItem.IsSection())
			{
				SectionExp selectedItemParent = this.GetSelectedItemParent();
				if (selectedItemParent == null || selectedItemParent.IsEmpty())
				{
					siblingCount = this.Model.GetSectionsCount();
				}
				else
				{
					siblingCount = selectedItemParent.GetChildCount();
				}
			}
			// Up and Down need a single selection and at least two siblings to swap with. A
			// non-section item leaves siblingCount at 0, so the controls stay disabled.
			bool enabled = this.HasSelection() && siblingCount > 1 && !this.MultipleSelect();
			this.lblChangePosition.Enabled = enabled;
			this.bnUp.Enabled = enabled;
			this.bnDown.Enabled = enabled;
		}

		private void EnableItemControlsGroupBox()
		{
			this.ItemControlsGroupBox.Enabled = this.HasSelection();
		}

		private void EnableGoToBullon()
		{
			this.bnGoTo.Enabled = (this.HasSelectedItem() && !this.MultipleSelect());
		}

		private bool HasSelectedItem()
		{
			return this.m_SelectedItem != null && !this.m_SelectedItem.IsEmpty();
		}

		private bool HasSelection()
		{
			return this.m_selection.Count > 0;
		}

		private bool MultipleSelect()
		{
			return this.m_selection.Count > 1;
		}

		private bool MultipleLayers()
		{
			return this.m_selection.Count > 1 && this.m_selection.IsMultipleLayers();
		}

		/// <summary>
		/// Refreshes every panel block in a fixed order, reading m_SelectedItem and the selection
		/// count as they stand. An exception stops the refresh at that step and leaves the later
		/// blocks as they were, and the guard is still cleared.
		/// </summary>
		private void UpdateSelectedItemBlock()
		{
            if (this.m_bWorkingUpdatePage)
			{
				return;
			}
			this.m_bWorkingUpdatePage = true;
			try
			{
				this.UpdateLayerValueBlock();
				this.UpdateItemNameBlock();
				this.EnableItemControlsGroupBox();
				this.EnableGoToBullon();
				this.UpdateObjectTypeBlock();
				this.UpdateItemTypeBlock();
				this.UpdateVisibleCheckBox();
				this.UpdateShowLocalFrameCheckBox();
				this.UpdateSetCurrentButton();
				this.UpdateUpDownControls();
			}
			catch (Exception)
			{
			}
			this.m_bWorkingUpdatePage = false;
		}

		private void UpdatePageEx()
		{
			this.UpdateTree();
			this.UpdateSelectedItemBlock();
		}

        /// <summary>
        /// Only the text colour changes. Enabling is set separately, so a greyed control still
        /// accepts input.
        /// </summary>
        private void SetGrayed(Control aControl, bool bGrayed)
		{
			if (bGrayed)
			{
				aControl.ForeColor = Color.FromName(KnownColor.ControlDarkDark.ToString());
				return;
			}
			aControl.ForeColor = Color.FromName(KnownColor.ControlText.ToString());
		}

		/// <summary>
		/// The node text is updated only when SetName accepts the name, so a refused rename leaves
		/// the tree unchanged.
		/// </summary>
		private void SetCurrentItemName()
		{
			if (!this.HasSelectedItem())
			{
				return;
			}
			if (this.m_SelectedItem.SetName(this.tbName.Text))
			{
				this.m_SelectedNode.Text = this.tbName.Text;
			}
		}

		/// <summary>
		/// Turns the tree's newly selected node, together with the recorded modifiers, into a
		/// change of m_selection. A plain click clears the set and then adds the node. With Ctrl,
		/// an already selected node is removed and turned white, focus moves to the first remaining
		/// node, and nothing is reported; an unselected node is added. Shift selects a range from
		/// the anchor to the node; the anchor is the previous node, or the first root, which is
		/// then added. Ctrl+Shift selects the same range without adding an anchor.
		/// </summary>
		private void ProcessSelection()
		{
			if (this.m_bWorking)
			{
				return;
			}
			TreeNode selectedNode = this.ModelTreeView.SelectedNode;
			if (this.m_bControlDown && this.m_bShiftDown)
			{
				TreeNode anchorNode = this.m_nodePrevSelection;
				if (anchorNode == null)
				{
					if (this.ModelTreeView.Nodes.Count == 0)
					{
						return;
					}
					anchorNode = this.ModelTreeView.Nodes[0];
				}
				this.m_selection.Expand(selectedNode, anchorNode);
			}
			if (this.m_bControlDown && !this.m_bShiftDown)
			{
				int index = this.m_selection.IndexOf(selectedNode);
				if (index >= 0)
				{
					// Setting SelectedNode below raises AfterSelect again, and m_bWorking makes
					// that nested ProcessSelection return at once.
					this.m_bWorking = true;
					selectedNode.BackColor = Color.White;
					this.m_selection.Remove(selectedNode);
					this.ModelTreeView.SelectedNode = this.m_selection.GetFirstSafe();
					this.m_bControlDown = false;
					this.m_bShiftDown = false;
					this.m_bWorking = false;
					return;
				}
			}
			if (!this.m_bControlDown && this.m_bShiftDown)
			{
				TreeNode anchorNode = this.m_nodePrevSelection;
				if (anchorNode == null)
				{
					if (this.ModelTreeView.Nodes.Count == 0)
					{
						return;
					}
					anchorNode = this.ModelTreeView.Nodes[0];
					this.m_selection.Add(anchorNode);
				}
				this.m_selection.Expand(selectedNode, anchorNode);
			}
			if (!this.m_bControlDown && !this.m_bShiftDown)
			{
				this.ClearSelection();
			}
			// This node becomes the anchor for the next Shift click.
			this.m_nodePrevSelection = selectedNode;
			// With Shift held, the range from Expand stands as the result. The node is added on
			// its own only for plain and Ctrl clicks.
			if (!this.m_bShiftDown)
			{
				this.m_selection.Add(selectedNode);
			}
            // Highlights every node in the set and reports the set. The flags are reset so the
            // next click starts fresh.
            this.UpdateSelectionColor();
			this.m_bControlDown = false;
			this.m_bShiftDown = false;
            this.NotifyOwnerSelectionChanged();
        }

        /// <summary>
        /// Paints the nodes white before emptying the set, because the set is the only record of
        /// which nodes were highlighted. It also drops the panel item.
        /// </summary>
        private void ClearSelection()
		{
			IEnumerator enumerator = this.m_selection.GetEnumerator();
			while (enumerator.MoveNext())
			{
				TreeNode treeNode = enumerator.Current as TreeNode;
				treeNode.BackColor = Color.White;
			}
			this.m_SelectedItem = null;
			this.m_selection.Clear();
		}

		/// <summary>
		/// Editing the origin requires exactly one selected node, and that node must be a section.
		/// </summary>
		private bool GetEnableLocalFrameOriginInPOForm()
		{
			if (!this.HasSelection())
			{
				return false;
			}
			if (this.MultipleSelect())
			{
				return false;
			}
			if (!this.IsFirstItemInSelectionSection())
			{
				return false;
			}
			return true;
		}

		private bool IsSingleSelection()
		{
			return this.HasSelection() && !this.MultipleSelect();
		}

		private bool IsFirstItemInSelectionSection()
		{
			return this.HasSelection() && this.m_selection.GetFirstSafe().Tag is SectionExp;
		}

		/// <summary>
		/// Apply requires IsOnlyOneObjectFromEachBranchSelected to hold. A single selected node
		/// must be a section. A multi-selection passes here, and its non-section items are skipped
		/// when the transform is applied.
		/// </summary>
		private bool GetEnableApplyButtonInPOForm()
		{
			if (!this.HasSelection())
			{
				return false;
			}
			if (!this.m_selection.IsOnlyOneObjectFromEachBranchSelected())
			{
				return false;
			}
			if (this.IsSingleSelection() && !this.IsFirstItemInSelectionSection())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs on every SelectionChanged and copies the enable rules into the position form; the
		/// reset button follows the apply button. When one section is selected, the form's origin
		/// fields are filled from its local frame origin, x[0] to x[2].
		/// </summary>
		private void EventSelectionChanged()
		{
			this.btnPosition.Enabled = this.m_selection.IsOnlyOneObjectFromEachBranchSelected();
			this.m_poForm.EnableLocalFrameOrigin = this.GetEnableLocalFrameOriginInPOForm();
			this.m_poForm.EnableApplyButton = this.GetEnableApplyButtonInPOForm();
			this.m_poForm.EnableResetOrientationButton = this.m_poForm.EnableApplyButton;
			if (this.HasSelection() && !this.MultipleSelect())
			{
				TreeNode firstNode = this.m_selection.GetFirstSafe();
				SectionExp sectionExp = firstNode.Tag as SectionExp;
				if (sectionExp != null)
				{
					SydaNex.DIPoint localFrameOrigin = sectionExp.GetLocalFrameOrigin();
					this.m_poForm.SetLocalFrameOrigin(localFrameOrigin.x[0], localFrameOrigin.x[1], localFrameOrigin.x[2]);
				}
			}
		}

		/// <summary>
		/// Only paints. Nodes that leave the set are turned white by ClearSelection or by the Ctrl
		/// removal path.
		/// </summary>
		private void UpdateSelectionColor()
		{
			IEnumerator enumerator = this.m_selection.GetEnumerator();
			while (enumerator.MoveNext())
			{
				TreeNode treeNode = enumerator.Current as TreeNode;
				treeNode.BackColor = Color.Aqua;
			}
		}

		/// <summary>
		/// Puts every node into the set through AddAll and highlights it. The panel item and the
		/// host notification are left as they were.
		/// </summary>
		private void SelectAll()
		{
			this.m_selection.Clear();
			this.m_selection.AddAll(this.ModelTreeView.Nodes, true);
			this.UpdateSelectionColor();
		}

		/// <summary>
		/// Deletes every selected item, not only the panel item. UpdatePageEx then rebuilds the
		/// tree, which empties the selection, and focus returns to the form.
		/// </summary>
		private void OnDelete()
		{
			if (this.m_iView == null || this.m_iModel == null)
			{
				return;
			}
			ArrayList selectedSceneItems = this.m_selection.GetSelectedSceneItems();
			this.Model.Delete(selectedSceneItems);
			this.UpdatePageEx();
			this.UpdateView();
			base.Focus();
		}

		private void TreeViewAndControlsSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
		}

		private void lblChangePosition_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Toggles whether the selected section is current. The previous current section is read
		/// first so that the images of both its node and the selected node are recomputed.
		/// </summary>
		private void bnSetCurrent_Click(object sender, EventArgs e)
		{
			if (this.m_modelEditor == null || this.m_iModel == null)
			{
				return;
			}
			if (!this.IsSelectedItemSection())
			{
				return;
			}
			SectionExp currentSection = this.Model.GetCurrentSection();
			SectionExp sectionExp = this.m_SelectedItem as SectionExp;
			if (sectionExp == null)
			{
				return;
			}
			if (!sectionExp.IsEqualTo(currentSection))
			{
				this.Model.SetCurrentSection(sectionExp);
			}
			else
			{
				this.Model.ResetCurrentSection();
			}
			this.UpdateItemTreeImage(this.m_SelectedItem);
			this.UpdateItemTreeImage(currentSection);
			this.UpdateSelectedItemBlock();
		}

		/// <summary>
		/// Shows or hides the whole selection, not just the panel item, and then repaints.
		/// </summary>
		private void cbVisible_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_bWorkingUpdatePage || !this.HasSelectedItem())
			{
				return;
			}
			this.m_selection.ShowAll(this.cbVisible.Checked);
			this.UpdateView();
		}

		/// <summary>
		/// Selects a node from code, as after a reorder. Setting SelectedNode can raise
		/// AfterSelect, and the explicit ProcessSelection call and panel refresh run whether or not
		/// it did.
		/// </summary>
		private void SelectItem(SceneItemExp aItem)
		{
			TreeNode node = this.GetNode(aItem);
			if (node == null)
			{
				return;
			}
			this.ModelTreeView.SelectedNode = node;
			this.ProcessSelection();
			this.m_SelectedNode = node;
			SceneItemExp theItem = this.m_SelectedNode.Tag as SceneItemExp;
			this.UpdateSelectedSectionInfo(theItem);
			this.UpdateSetCurrentButton();
		}

		/// <summary>
		/// ProcessSelection runs first because a plain click clears m_SelectedItem. The panel item
		/// is then set from the clicked node.
		/// </summary>
		private void ModelTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.ProcessSelection();
			this.m_SelectedNode = e.Node;
			if (this.m_SelectedNode != null)
			{
				SceneItemExp theItem = this.m_SelectedNode.Tag as SceneItemExp;
				this.UpdateSelectedSectionInfo(theItem);
				this.UpdateSetCurrentButton();
			}
		}

		private void tbName_Leave(object sender, EventArgs e)
		{
			this.SetCurrentItemName();
		}

		/// <summary>
		/// Enter or Tab commits the name without waiting for the box to lose focus.
		/// </summary>
		private void tbName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' || e.KeyChar == '\t')
			{
				this.SetCurrentItemName();
			}
		}

		/// <summary>
		/// Only records the modifiers. The selection change itself happens in AfterSelect, which
		/// follows unless the change is cancelled.
		/// </summary>
		private void ModelTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				this.m_bControlDown = true;
			}
			if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				this.m_bShiftDown = true;
			}
		}

		/// <summary>
		/// Applies the checkbox to every selected node. Items that cannot be wrapped as oriented
		/// items are skipped, and so is the panel's own refresh of the box.
		/// </summary>
		private void cbShowLocalFrame_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_bWorkingUpdatePage)
			{
				return;
			}
			IEnumerator enumerator = this.m_selection.GetEnumerator();
			while (enumerator.MoveNext())
			{
				TreeNode treeNode = enumerator.Current as TreeNode;
				SceneItemExp sceneItemExp = treeNode.Tag as SceneItemExp;
				SceneItemOrientedExp sceneItemOrientedExp = new SceneItemOrientedExp(sceneItemExp.GetIItem());
				if (!sceneItemOrientedExp.IsEmpty())
				{
					sceneItemOrientedExp.SetFrameFlag(this.cbShowLocalFrame.Checked);
				}
			}
			this.UpdateView();
		}

		/// <summary>
		/// KeyData includes modifiers, so only A and Delete pressed on their own match. Ctrl+A is
		/// not caught here.
		/// </summary>
		private void ModelTreeView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.A)
			{
				this.SelectAll();
				return;
			}
			if (e.KeyData == Keys.Delete)
			{
				this.OnDelete();
			}
		}

		private void Explorer_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

        /// <summary>
        /// Entry point for the host. If the window is already visible it is activated instead of
        /// opening a second one. Nonzero pointers become runtime-callable wrappers through
        /// Marshal.GetObjectForIUnknown, and a zero pointer leaves the model or view null. The
        /// fields are set before Show so OnFormLoad sees them. Show returns at once.
        /// </summary>
        public static void Display(IntPtr ptrModel, IntPtr ptrViewAdaptor, int functionality, IntPtr clientID)
        {
            if (m_theExplorer != null && m_theExplorer.Visible)
            {
                m_theExplorer.Activate();
                return;
            }
            m_theExplorer = new Explorer();
            long lptrModel = ptrModel.ToInt64();
            long lptrViewAdaptor = ptrViewAdaptor.ToInt64();
            if (lptrModel != 0)
            {
                m_theExplorer.m_iModel = (SydaNex.IModel)Marshal.GetObjectForIUnknown(ptrModel);
            }
            if (lptrViewAdaptor != 0)
            {
                m_theExplorer.m_iView = (SydaNex.IView)Marshal.GetObjectForIUnknown(ptrViewAdaptor);
            }
            m_theExplorer.SetFunctionality(functionality);
            m_theExplorer.m_ClientID_EventNotify = (long)clientID;
            m_theExplorer.Show();
        }

        /// <summary>
        /// Hook for host events. Only model-structure events rebuild the tree and the panel, and
        /// only while no batched transform has cleared the flag.
        /// </summary>
        public static void OnEvent(int eventID, int data)
        {
            if (!ModelExp.IsModelStructureFlagOn(eventID))
                return;
            if (Explorer.fEnableUpdateOnModelChange)
            {
                m_theExplorer.UpdatePageEx();
            }
        }

		/// <summary>
		/// Ends the host's notifications for this client id and clears the shared instance, so the
		/// next Display builds a new form.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.m_iModel != null)
			{
				Model.UnregisterNotifyClient(this.m_ClientID_EventNotify);
			}
			// The position form acts on this window only, so it goes with it.
			this.m_poForm.Dispose();
			m_theExplorer = null;
		}

		private void TreeViewAndControlsSplitContainer_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens the position form flush against this form's right edge. With this form at desktop
		/// (100, 50) and a width of 530, the position form lands at (630, 50). It is shown before
		/// it is moved.
		/// </summary>
		private void btnPosition_Click(object sender, EventArgs e)
		{
            Point dloc = DesktopLocation;
            dloc.X = dloc.X + Size.Width;
            this.m_poForm.Show();
            m_poForm.SetDesktopLocation(dloc.X, dloc.Y);
            m_poForm.BringToFront();
        }

		/// <summary>
		/// Translation runs before rotation, and the view repaints once for both.
		/// </summary>
		private void EventApplyTransformationFromPOForm()
		{
			this.ApplyTranslateByFromPOForm();
			this.ApplyRotateByFromPOForm();
			this.UpdateView();
		}

		/// <summary>
		/// Uses local or global axes according to the form's coordinate choice. Non-section items
		/// are skipped.
		/// </summary>
		private void ApplyTranslateByFromPOForm()
		{
			ArrayList selectedSceneItems = this.m_selection.GetSelectedSceneItems();
			PositionAndOrientationForm.TranslateValue translateBy = this.m_poForm.TranslateBy;
			foreach (SceneItemExp item in selectedSceneItems)
			{
				SectionExp sectionExp = item as SectionExp;
				if (sectionExp != null)
				{
					if (this.m_poForm.TransformCoordSystem == PositionAndOrientationForm.CoordSystem.Local)
					{
						sectionExp.TranslateByLocalVector(translateBy.x, translateBy.y, translateBy.z);
					}
					else
					{
						sectionExp.TranslateByGlobalVector(translateBy.x, translateBy.y, translateBy.z);
					}
				}
			}
		}

		/// <summary>
		/// The flag stays off while each section rotates, so model events from the loop do not
		/// rebuild the tree one section at a time.
		/// </summary>
		private void ApplyRotateByFromPOForm()
		{
			ArrayList selectedSceneItems = this.m_selection.GetSelectedSceneItems();

            Explorer.fEnableUpdateOnModelChange = false;

			PositionAndOrientationForm.Axis transformationAxis = this.m_poForm.TransformationAxis;
			foreach (SceneItemExp item in selectedSceneItems)
			{
				SectionExp sectionExp = item as SectionExp;
				if (sectionExp != null)
				{
					if (this.m_poForm.TransformCoordSystem == PositionAndOrientationForm.CoordSystem.Local)
					{
						this.RotateAboutLocalAxis(sectionExp, transformationAxis, this.m_poForm.RotateBy);
					}
					else
					{
						this.RotateAboutGlobalAxis(sectionExp, transformationAxis, this.m_poForm.RotateBy);
					}
				}
			}

            Explorer.fEnableUpdateOnModelChange = true;

        }

		/// <summary>
		/// Only sections are reset, and the view repaints once after the loop.
		/// </summary>
		private void EventResetOrientationFromPOForm()
		{
			ArrayList selectedSceneItems = this.m_selection.GetSelectedSceneItems();

            // NO UPDATEPAGE WHEN MODEL CHANGE BECAUSE APPLY RESET ORIENTATION TO MANY OBJECTS ONE BY ONE
            Explorer.fEnableUpdateOnModelChange = false;

            foreach (SceneItemExp item in selectedSceneItems)
			{
				SectionExp sectionExp = item as SectionExp;
				if (sectionExp != null)
				{
					sectionExp.ResetOrientation();
				}
            }

            // RESET TO ORIGINAL VALUE
            Explorer.fEnableUpdateOnModelChange = true;

            this.UpdateView();
		}

		/// <summary>
		/// Passes RotateBy through unchanged to the matching local-axis rotation. An axis other
		/// than X, Y or Z does nothing.
		/// </summary>
		private void RotateAboutLocalAxis(SectionExp aSection, PositionAndOrientationForm.Axis axis, double angle)
		{
			if (axis == PositionAndOrientationForm.Axis.X)
			{
				aSection.RotateAboutTheLocalXAxisBy(angle);
				return;
			}
			if (axis == PositionAndOrientationForm.Axis.Y)
			{
				aSection.RotateAboutTheLocalYAxisBy(angle);
				return;
			}
			if (axis != PositionAndOrientationForm.Axis.Z)
			{
				return;
			}
			aSection.RotateAboutTheLocalZAxisBy(angle);
		}

		/// <summary>
		/// Same dispatch as the local version, but for the global axes.
		/// </summary>
		private void RotateAboutGlobalAxis(SectionExp aSection, PositionAndOrientationForm.Axis axis, double angle)
		{
			if (axis == PositionAndOrientationForm.Axis.X)
			{
				aSection.RotateAboutTheGlobalXAxisBy(angle);
				return;
			}
			if (axis == PositionAndOrientationForm.Axis.Y)
			{
				aSection.RotateAboutTheGlobalYAxisBy(angle);
				return;
			}
			if (axis != PositionAndOrientationForm.Axis.Z)
			{
				return;
			}
			aSection.RotateAboutTheGlobalZAxisBy(angle);
		}

		/// <summary>
		/// Hides the form so that btnPosition can show the same instance, with its handlers still
		/// wired, again.
		/// </summary>
		private void EventClosePOForm()
		{
			this.m_poForm.Hide();
		}

		/// <summary>
		/// Only the first selected item moves, and only when the form allows origin editing. The
		/// flag is cleared during the call so its model events leave the tree alone.
		/// </summary>
		private void EventMoveLocalFrameOrigin()
		{
			if (!this.m_poForm.EnableLocalFrameOrigin)
			{
				return;
			}
			ArrayList selectedSceneItems = this.m_selection.GetSelectedSceneItems();
			if (selectedSceneItems.Count == 0)
			{
				return;
			}
			SectionExp sectionExp = selectedSceneItems[0] as SectionExp;
			if (sectionExp == null)
			{
				return;
			}
			PositionAndOrientationForm.LocalFrameOriginCoords localFrameOrigin = this.m_poForm.LocalFrameOrigin;

            Explorer.fEnableUpdateOnModelChange = false;
            sectionExp.SetOrigin(localFrameOrigin.x, localFrameOrigin.y, localFrameOrigin.z);
            Explorer.fEnableUpdateOnModelChange = true;

            this.UpdateView();
		}

		/// <summary>
		/// The tree is rebuilt after the dialog closes, whatever its outcome, so that any created
		/// object appears.
		/// </summary>
		private void newObjectMainMnuItem_Click(object sender, EventArgs e)
		{
			using (NewStandardObjectForm newStandardObjectForm = new NewStandardObjectForm(this.Model))
			{
				newStandardObjectForm.ShowDialog();
                UpdateTree();
                UpdateView();
			}
		}

		/// <summary>
		/// Sends the selection to the host view when m_bNotify allows it. The view adaptor cast and
		/// the list object are made once and reused. Before each Notify the list is emptied and
		/// refilled with the IItem of every selected item.
		/// </summary>
		private void NotifyOwnerSelectionChanged()
		{
			if (!this.m_bNotify)
			{
				return;
			}
			if (this.m_iView == null || this.m_selection == null)
			{
				return;
			}
			if (this.m_iViewAdaptorPriv == null)
			{
				this.m_iViewAdaptorPriv = (IViewAdaptorPriv_KC)this.m_iView;
			}
			if (this.m_iViewAdaptorPriv == null)
			{
				return;
			}
			if (this.m_iListNotify == null)
			{
				SydaNex.IDIObjGenerator iDIObjGenerator = (SydaNex.IDIObjGenerator)this.m_iModel;
				this.m_iListNotify = (SydaNex.IListUnkn_KC64)iDIObjGenerator.Create(SydaNex.EObjectType.eObjTypeListUnkn);
			}
			ArrayList selectedSceneItems = this.m_selection.GetSelectedSceneItems();
			this.m_iListNotify.RemoveAll();
			IEnumerator enumerator = selectedSceneItems.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SceneItemExp sceneItemExp = (SceneItemExp)enumerator.Current;
				SydaNex.IItem iItem = sceneItemExp.GetIItem();
				this.m_iListNotify.AddTail(iItem);
			}
			this.m_iViewAdaptorPriv.Notify(this.m_ClientID_EventNotify, 1, 1, this.m_iListNotify, 0.0, null);
		}

        /// <summary>
        /// Moves the selected section among its siblings and rebuilds the tree. Up passes an index
        /// one below the one Down passes: for a section at position 2, Down passes 2 and Up passes
        /// 1. The item is kept in theItem because UpdateTree clears m_SelectedItem, and SelectItem
        /// selects it again in the new tree.
        /// </summary>
        private void OnPositionChanged(bool bDown)
		{
			if (!this.HasSelectedItem())
			{
				return;
			}
			if (!this.m_SelectedItem.IsSection())
			{
				return;
			}
			SceneItemExp theItem = this.m_SelectedItem;
			SydaNex.IItem iItem = this.m_SelectedItem.GetIItem();
			SectionExp sectionExp = new SectionExp(iItem);
			SectionExp parentSection = sectionExp.GetParentSection();
			if (parentSection.IsEmpty())
			{
				// A top-level section is looked up in the model's list. A negative index means it
				// was not found.
				int index = Model.FindSection(sectionExp, false);
				if (index < 0)
				{
					return;
				}
				if (!bDown)
				{
					index--;
				}
				this.Model.SwapSections(index);
			}
			else
			{
				int index = parentSection.FindChild(sectionExp);
				if (index < 0)
				{
					return;
				}
				if (!bDown)
				{
					index--;
				}
				parentSection.SwapSections(index);
			}
			this.UpdateTree();
			this.UpdateView();
			this.SelectItem(theItem);
		}

		/// <summary>
		/// Repaints the host view. Without a view it does nothing.
		/// </summary>
		private void UpdateView()
		{
			if (this.m_iView == null)
			{
				return;
			}
			this.m_iView.Update();
		}

		/// <summary>
		/// Joins the selected section through JoinCurSection and rebuilds the page.
		/// </summary>
		private void OnActionJoin_Click(object sender, EventArgs e)
		{
			if (!this.IsSelectedItemSection() || this.m_iModel == null)
			{
				return;
			}
			SectionExp sectionExp = this.m_SelectedItem as SectionExp;
			if (sectionExp == null)
			{
				return;
			}
			this.Model.JoinCurSection(sectionExp, false);
			this.UpdatePageEx();
		}

		private void OnActionJoinToCurrent_Click(object sender, EventArgs e)
		{
			if (!this.HasSelectedItem() || this.m_iModel == null)
			{
				return;
			}
			this.Model.JoinToCurrent(this.m_SelectedItem, false);
			this.UpdatePageEx();
		}

		/// <summary>
		/// The current section cannot be subtracted. The page is rebuilt only when the editor
		/// reports success.
		/// </summary>
		private void OnActionSubtract_Click(object sender, EventArgs e)
		{
			if (!this.IsSelectedItemSection() || this.m_iModel == null)
			{
				return;
			}
			if (this.m_SelectedItem.IsEqualTo(this.Model.GetCurrentSection()))
			{
				return;
			}
			SectionExp sectionExp = this.m_SelectedItem as SectionExp;
			if (sectionExp == null)
			{
				return;
			}
			if (!this.m_modelEditor.Subtract(sectionExp))
			{
				return;
			}
			this.UpdateView();
			this.UpdatePageEx();
		}

		/// <summary>
		/// Adds a replica of the selected section and rebuilds the tree to show it.
		/// </summary>
		private void OnActionReplicate_Click(object sender, EventArgs e)
		{
			if (this.m_modelEditor == null || this.m_iModel == null)
			{
				return;
			}
			if (!this.IsSelectedItemSection())
			{
				return;
			}
			SectionExp sectionExp = this.m_SelectedItem as SectionExp;
			if (sectionExp == null)
			{
				return;
			}
			this.Model.AddReplica(sectionExp);
			this.UpdatePageEx();
		}

		/// <summary>
		/// Moves the view to the panel item through IView2.
		/// </summary>
		private void bnGoTo_Click(object sender, EventArgs e)
		{
			if (this.m_iView == null || this.m_iModel == null)
			{
				return;
			}
			if (!this.HasSelectedItem())
			{
				return;
			}
			SydaNex.IItem iItem = this.m_SelectedItem.GetIItem();
			SydaNex.IView2 iView = (SydaNex.IView2)this.m_iView;
			iView.GoTo(iItem);
		}

		private void Explorer_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.OnDelete();
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.SelectAll();
		}

		/// <summary>
		/// Also refreshes the panel, which ClearSelection alone leaves showing the old item.
		/// </summary>
		private void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ClearSelection();
			this.UpdateSelectedItemBlock();
		}
        
		/// <summary>
		/// Setting Checked raises cbVisible_CheckedChanged outside the panel guard, so it acts on
		/// the selection again when an item is shown in the panel.
		/// </summary>
		private void hideToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.m_selection.ShowAll(false, true);
			this.cbVisible.Checked = false;
			this.UpdateView();
		}

		private void showToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.m_selection.ShowAll(true, true);
			this.cbVisible.Checked = true;
			this.UpdateView();
		}

		private void detachToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!this.HasSelectedItem() || this.m_iModel == null || this.m_modelEditor == null)
			{
				return;
			}
			this.Model.Detach(this.m_SelectedItem);
			this.UpdatePageEx();
		}

		/// <summary>
		/// A view without IView2 is left alone. Otherwise every item is hidden and the checkbox is
		/// cleared to match.
		/// </summary>
		private void hideAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.m_iView == null)
			{
				return;
			}
			SydaNex.IView2 view = this.m_iView as SydaNex.IView2;
			if (view == null)
			{
				return;
			}
			view.ShowHideAll(false);
			this.UpdateView();
			this.cbVisible.Checked = false;
		}

		/// <summary>
		/// The reverse of hide-all: every item is shown and the checkbox is ticked.
		/// </summary>
		private void showAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.m_iView == null)
			{
				return;
			}
			SydaNex.IView2 view = this.m_iView as SydaNex.IView2;
			if (view == null)
			{
				return;
			}
			view.ShowHideAll(true);
			this.UpdateView();
			this.cbVisible.Checked = true;
		}

		private void bnUp_Click(object sender, EventArgs e)
		{
			this.OnPositionChanged(false);
		}

		private void bnDown_Click(object sender, EventArgs e)
		{
			this.OnPositionChanged(true);
		}

		/// <summary>
		/// Disposes the component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. The tree images come in pairs keyed by
		/// ClassTypeIndex times two, and the second image of each pair is used when IsSelected is
		/// true, so the entries must stay in step with that enum.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Explorer));
            this.TreeViewAndControlsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ModelTreeView = new System.Windows.Forms.TreeView();
            this.ModelExplorerTreeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.ItemControlsGroupBox = new System.Windows.Forms.GroupBox();
            this.btnPosition = new System.Windows.Forms.Button();
            this.bnDown = new System.Windows.Forms.Button();
            this.bnUp = new System.Windows.Forms.Button();
            this.lblLayerValue = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblObjectTypeValue = new System.Windows.Forms.Label();
            this.lblItemTypeValue = new System.Windows.Forms.Label();
            this.lblChangePosition = new System.Windows.Forms.Label();
            this.bnGoTo = new System.Windows.Forms.Button();
            this.bnSetCurrent = new System.Windows.Forms.Button();
            this.cbShowLocalFrame = new System.Windows.Forms.CheckBox();
            this.cbVisible = new System.Windows.Forms.CheckBox();
            this.lblLayer = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblObjectType = new System.Windows.Forms.Label();
            this.lblItemType = new System.Windows.Forms.Label();
            this.mExplorerMenu = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detachToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.joinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.joinToCurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subtractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newObjectMainMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditPolygonPanelImageList = new System.Windows.Forms.ImageList(this.components);
            this.TreeViewAndControlsSplitContainer.Panel1.SuspendLayout();
            this.TreeViewAndControlsSplitContainer.Panel2.SuspendLayout();
            this.TreeViewAndControlsSplitContainer.SuspendLayout();
            this.ItemControlsGroupBox.SuspendLayout();
            this.mExplorerMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // TreeViewAndControlsSplitContainer
            // 
            this.TreeViewAndControlsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewAndControlsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.TreeViewAndControlsSplitContainer.Location = new System.Drawing.Point(0, 24);
            this.TreeViewAndControlsSplitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.TreeViewAndControlsSplitContainer.Name = "TreeViewAndControlsSplitContainer";
            // 
            // TreeViewAndControlsSplitContainer.Panel1
            // 
            this.TreeViewAndControlsSplitContainer.Panel1.Controls.Add(this.ModelTreeView);
            this.TreeViewAndControlsSplitContainer.Panel1MinSize = 150;
            // 
            // TreeViewAndControlsSplitContainer.Panel2
            // 
            this.TreeViewAndControlsSplitContainer.Panel2.Controls.Add(this.ItemControlsGroupBox);
            this.TreeViewAndControlsSplitContainer.Size = new System.Drawing.Size(514, 331);
            this.TreeViewAndControlsSplitContainer.SplitterDistance = 150;
            this.TreeViewAndControlsSplitContainer.SplitterWidth = 8;
            this.TreeViewAndControlsSplitContainer.TabIndex = 1;
            this.TreeViewAndControlsSplitContainer.Resize += new System.EventHandler(this.TreeViewAndControlsSplitContainer_Resize);
            this.TreeViewAndControlsSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.TreeViewAndControlsSplitContainer_SplitterMoved);
            // 
            // ModelTreeView
            // 
            this.ModelTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ModelTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ModelTreeView.ImageIndex = 0;
            this.ModelTreeView.ImageList = this.ModelExplorerTreeViewImageList;
            this.ModelTreeView.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ModelTreeView.Location = new System.Drawing.Point(0, 0);
            this.ModelTreeView.Name = "ModelTreeView";
            this.ModelTreeView.SelectedImageIndex = 0;
            this.ModelTreeView.ShowNodeToolTips = true;
            this.ModelTreeView.Size = new System.Drawing.Size(150, 330);
            this.ModelTreeView.TabIndex = 0;
            this.ModelTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ModelTreeView_AfterSelect);
            this.ModelTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.ModelTreeView_BeforeSelect);
            this.ModelTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModelTreeView_KeyDown);
            // 
            // ModelExplorerTreeViewImageList
            // 
            this.ModelExplorerTreeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ModelExplorerTreeViewImageList.ImageStream")));
            this.ModelExplorerTreeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(0, "3DSection.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(1, "3DSectionCurrent.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(2, "SOR.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(3, "SORSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(4, "Mesh.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(5, "MeshSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(6, "pointArray.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(7, "pointArraySelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(8, "label.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(9, "label.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(10, "line.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(11, "lineSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(12, "ViewPoint.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(13, "ViewPointSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(14, "line.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(15, "lineSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(16, "Overlay.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(17, "OverlaySel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(18, "Measure.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(19, "MeasureSel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(20, "Occ.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(21, "OccSel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(22, "BRepTextSect.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(23, "BRepTextSect_Sel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(24, "BRepCharSect.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(25, "BRepCharSect_Sel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(26, "SmartLabel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(27, "SmartLabelSelected.bmp");
            // 
            // ItemControlsGroupBox
            // 
            this.ItemControlsGroupBox.Controls.Add(this.btnPosition);
            this.ItemControlsGroupBox.Controls.Add(this.bnDown);
            this.ItemControlsGroupBox.Controls.Add(this.bnUp);
            this.ItemControlsGroupBox.Controls.Add(this.lblLayerValue);
            this.ItemControlsGroupBox.Controls.Add(this.tbName);
            this.ItemControlsGroupBox.Controls.Add(this.lblObjectTypeValue);
            this.ItemControlsGroupBox.Controls.Add(this.lblItemTypeValue);
            this.ItemControlsGroupBox.Controls.Add(this.lblChangePosition);
            this.ItemControlsGroupBox.Controls.Add(this.bnGoTo);
            this.ItemControlsGroupBox.Controls.Add(this.bnSetCurrent);
            this.ItemControlsGroupBox.Controls.Add(this.cbShowLocalFrame);
            this.ItemControlsGroupBox.Controls.Add(this.cbVisible);
            this.ItemControlsGroupBox.Controls.Add(this.lblLayer);
            this.ItemControlsGroupBox.Controls.Add(this.lblName);
            this.ItemControlsGroupBox.Controls.Add(this.lblObjectType);
            this.ItemControlsGroupBox.Controls.Add(this.lblItemType);
            this.ItemControlsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemControlsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ItemControlsGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.ItemControlsGroupBox.Name = "ItemControlsGroupBox";
            this.ItemControlsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.ItemControlsGroupBox.Size = new System.Drawing.Size(360, 331);
            this.ItemControlsGroupBox.TabIndex = 0;
            this.ItemControlsGroupBox.TabStop = false;
            this.ItemControlsGroupBox.Text = "Selected Item";
            // 
            // btnPosition
            // 
            this.btnPosition.Location = new System.Drawing.Point(16, 295);
            this.btnPosition.Margin = new System.Windows.Forms.Padding(2);
            this.btnPosition.Name = "btnPosition";
            this.btnPosition.Size = new System.Drawing.Size(250, 28);
            this.btnPosition.TabIndex = 14;
            this.btnPosition.Text = "Position and Orientation";
            this.btnPosition.UseVisualStyleBackColor = true;
            this.btnPosition.Click += new System.EventHandler(this.btnPosition_Click);
            // 
            // bnDown
            // 
            this.bnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bnDown.Image = ((System.Drawing.Image)(resources.GetObject("bnDown.Image")));
            this.bnDown.Location = new System.Drawing.Point(16, 246);
            this.bnDown.Margin = new System.Windows.Forms.Padding(2);
            this.bnDown.Name = "bnDown";
            this.bnDown.Size = new System.Drawing.Size(29, 24);
            this.bnDown.TabIndex = 6;
            this.bnDown.UseVisualStyleBackColor = true;
            this.bnDown.Click += new System.EventHandler(this.bnDown_Click);
            // 
            // bnUp
            // 
            this.bnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bnUp.Image = ((System.Drawing.Image)(resources.GetObject("bnUp.Image")));
            this.bnUp.Location = new System.Drawing.Point(16, 217);
            this.bnUp.Margin = new System.Windows.Forms.Padding(2);
            this.bnUp.Name = "bnUp";
            this.bnUp.Size = new System.Drawing.Size(29, 24);
            this.bnUp.TabIndex = 5;
            this.bnUp.UseVisualStyleBackColor = true;
            this.bnUp.Click += new System.EventHandler(this.bnUp_Click);
            // 
            // lblLayerValue
            // 
            this.lblLayerValue.AutoSize = true;
            this.lblLayerValue.Location = new System.Drawing.Point(113, 110);
            this.lblLayerValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLayerValue.Name = "lblLayerValue";
            this.lblLayerValue.Size = new System.Drawing.Size(60, 13);
            this.lblLayerValue.TabIndex = 13;
            this.lblLayerValue.Text = "LayerValue";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(113, 82);
            this.tbName.Margin = new System.Windows.Forms.Padding(2);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(153, 20);
            this.tbName.TabIndex = 0;
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // lblObjectTypeValue
            // 
            this.lblObjectTypeValue.AutoSize = true;
            this.lblObjectTypeValue.Location = new System.Drawing.Point(113, 54);
            this.lblObjectTypeValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblObjectTypeValue.Name = "lblObjectTypeValue";
            this.lblObjectTypeValue.Size = new System.Drawing.Size(89, 13);
            this.lblObjectTypeValue.TabIndex = 11;
            this.lblObjectTypeValue.Text = "ObjectTypeValue";
            // 
            // lblItemTypeValue
            // 
            this.lblItemTypeValue.AutoSize = true;
            this.lblItemTypeValue.Location = new System.Drawing.Point(113, 25);
            this.lblItemTypeValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblItemTypeValue.Name = "lblItemTypeValue";
            this.lblItemTypeValue.Size = new System.Drawing.Size(78, 13);
            this.lblItemTypeValue.TabIndex = 10;
            this.lblItemTypeValue.Text = "ItemTypeValue";
            // 
            // lblChangePosition
            // 
            this.lblChangePosition.AutoSize = true;
            this.lblChangePosition.Location = new System.Drawing.Point(55, 236);
            this.lblChangePosition.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChangePosition.Name = "lblChangePosition";
            this.lblChangePosition.Size = new System.Drawing.Size(84, 13);
            this.lblChangePosition.TabIndex = 9;
            this.lblChangePosition.Text = "Change Position";
            this.lblChangePosition.Click += new System.EventHandler(this.lblChangePosition_Click);
            // 
            // bnGoTo
            // 
            this.bnGoTo.Location = new System.Drawing.Point(144, 174);
            this.bnGoTo.Margin = new System.Windows.Forms.Padding(2);
            this.bnGoTo.Name = "bnGoTo";
            this.bnGoTo.Size = new System.Drawing.Size(122, 32);
            this.bnGoTo.TabIndex = 4;
            this.bnGoTo.Text = "Go To";
            this.bnGoTo.UseVisualStyleBackColor = true;
            this.bnGoTo.Click += new System.EventHandler(this.bnGoTo_Click);
            // 
            // bnSetCurrent
            // 
            this.bnSetCurrent.Location = new System.Drawing.Point(16, 174);
            this.bnSetCurrent.Margin = new System.Windows.Forms.Padding(2);
            this.bnSetCurrent.Name = "bnSetCurrent";
            this.bnSetCurrent.Size = new System.Drawing.Size(122, 32);
            this.bnSetCurrent.TabIndex = 3;
            this.bnSetCurrent.Text = "Set Current";
            this.bnSetCurrent.UseVisualStyleBackColor = true;
            this.bnSetCurrent.Click += new System.EventHandler(this.bnSetCurrent_Click);
            // 
            // cbShowLocalFrame
            // 
            this.cbShowLocalFrame.AutoSize = true;
            this.cbShowLocalFrame.Location = new System.Drawing.Point(113, 139);
            this.cbShowLocalFrame.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowLocalFrame.Name = "cbShowLocalFrame";
            this.cbShowLocalFrame.Size = new System.Drawing.Size(114, 17);
            this.cbShowLocalFrame.TabIndex = 2;
            this.cbShowLocalFrame.Text = "Show Local Frame";
            this.cbShowLocalFrame.UseVisualStyleBackColor = true;
            this.cbShowLocalFrame.CheckedChanged += new System.EventHandler(this.cbShowLocalFrame_CheckedChanged);
            // 
            // cbVisible
            // 
            this.cbVisible.AutoSize = true;
            this.cbVisible.Location = new System.Drawing.Point(16, 139);
            this.cbVisible.Margin = new System.Windows.Forms.Padding(2);
            this.cbVisible.Name = "cbVisible";
            this.cbVisible.Size = new System.Drawing.Size(56, 17);
            this.cbVisible.TabIndex = 1;
            this.cbVisible.Text = "Visible";
            this.cbVisible.UseVisualStyleBackColor = true;
            this.cbVisible.CheckedChanged += new System.EventHandler(this.cbVisible_CheckedChanged);
            // 
            // lblLayer
            // 
            this.lblLayer.AutoSize = true;
            this.lblLayer.Location = new System.Drawing.Point(16, 110);
            this.lblLayer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(36, 13);
            this.lblLayer.TabIndex = 3;
            this.lblLayer.Text = "Layer:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 82);
            this.lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name:";
            // 
            // lblObjectType
            // 
            this.lblObjectType.AutoSize = true;
            this.lblObjectType.Location = new System.Drawing.Point(16, 54);
            this.lblObjectType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.Size = new System.Drawing.Size(68, 13);
            this.lblObjectType.TabIndex = 1;
            this.lblObjectType.Text = "Object Type:";
            // 
            // lblItemType
            // 
            this.lblItemType.AutoSize = true;
            this.lblItemType.Location = new System.Drawing.Point(16, 25);
            this.lblItemType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(57, 13);
            this.lblItemType.TabIndex = 0;
            this.lblItemType.Text = "Item Type:";
            // 
            // mExplorerMenu
            // 
            this.mExplorerMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.viewToolStripMenuItem});
            this.mExplorerMenu.Location = new System.Drawing.Point(0, 0);
            this.mExplorerMenu.Name = "mExplorerMenu";
            this.mExplorerMenu.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.mExplorerMenu.Size = new System.Drawing.Size(514, 24);
            this.mExplorerMenu.TabIndex = 2;
            this.mExplorerMenu.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.detachToolStripMenuItem,
            this.joinToolStripMenuItem,
            this.joinToCurToolStripMenuItem,
            this.subtractToolStripMenuItem,
            this.replicateToolStripMenuItem,
            this.toolStripSeparator1,
            this.newObjectMainMnuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(54, 20);
            this.toolStripMenuItem1.Text = "Action";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // detachToolStripMenuItem
            // 
            this.detachToolStripMenuItem.Name = "detachToolStripMenuItem";
            this.detachToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.detachToolStripMenuItem.Text = "Detach";
            this.detachToolStripMenuItem.Click += new System.EventHandler(this.detachToolStripMenuItem_Click);
            // 
            // joinToolStripMenuItem
            // 
            this.joinToolStripMenuItem.Name = "joinToolStripMenuItem";
            this.joinToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.joinToolStripMenuItem.Text = "Join";
            this.joinToolStripMenuItem.Click += new System.EventHandler(this.OnActionJoin_Click);
            // 
            // joinToCurToolStripMenuItem
            // 
            this.joinToCurToolStripMenuItem.Name = "joinToCurToolStripMenuItem";
            this.joinToCurToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.joinToCurToolStripMenuItem.Text = "Join to cur";
            this.joinToCurToolStripMenuItem.Click += new System.EventHandler(this.OnActionJoinToCurrent_Click);
            // 
            // subtractToolStripMenuItem
            // 
            this.subtractToolStripMenuItem.Name = "subtractToolStripMenuItem";
            this.subtractToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.subtractToolStripMenuItem.Text = "Subtract";
            this.subtractToolStripMenuItem.Click += new System.EventHandler(this.OnActionSubtract_Click);
            // 
            // replicateToolStripMenuItem
            // 
            this.replicateToolStripMenuItem.Name = "replicateToolStripMenuItem";
            this.replicateToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.replicateToolStripMenuItem.Text = "Replicate";
            this.replicateToolStripMenuItem.Click += new System.EventHandler(this.OnActionReplicate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // newObjectMainMnuItem
            // 
            this.newObjectMainMnuItem.Name = "newObjectMainMnuItem";
            this.newObjectMainMnuItem.Size = new System.Drawing.Size(136, 22);
            this.newObjectMainMnuItem.Text = "New Object";
            this.newObjectMainMnuItem.Click += new System.EventHandler(this.newObjectMainMnuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideToolStripMenuItem,
            this.showToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(56, 20);
            this.toolStripMenuItem2.Text = "Branch";
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.clearSelectionToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItem3.Text = "Selection";
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // clearSelectionToolStripMenuItem
            // 
            this.clearSelectionToolStripMenuItem.Name = "clearSelectionToolStripMenuItem";
            this.clearSelectionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearSelectionToolStripMenuItem.Text = "Clear Selection";
            this.clearSelectionToolStripMenuItem.Click += new System.EventHandler(this.clearSelectionToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideAllToolStripMenuItem,
            this.showAllToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // hideAllToolStripMenuItem
            // 
            this.hideAllToolStripMenuItem.Name = "hideAllToolStripMenuItem";
            this.hideAllToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.hideAllToolStripMenuItem.Text = "Hide All";
            this.hideAllToolStripMenuItem.Click += new System.EventHandler(this.hideAllToolStripMenuItem_Click);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.showAllToolStripMenuItem.Text = "Show All";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.showAllToolStripMenuItem_Click);
            // 
            // EditPolygonPanelImageList
            // 
            this.EditPolygonPanelImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("EditPolygonPanelImageList.ImageStream")));
            this.EditPolygonPanelImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.EditPolygonPanelImageList.Images.SetKeyName(0, "EditPolygon_AddVertex.png");
            this.EditPolygonPanelImageList.Images.SetKeyName(1, "EditPolygon_DeleteVertex.png");
            // 
            // Explorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(514, 355);
            this.Controls.Add(this.TreeViewAndControlsSplitContainer);
            this.Controls.Add(this.mExplorerMenu);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(312, 209);
            this.Name = "Explorer";
            this.Text = "Model Explorer";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Explorer_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Explorer_KeyDown);
            this.TreeViewAndControlsSplitContainer.Panel1.ResumeLayout(false);
            this.TreeViewAndControlsSplitContainer.Panel2.ResumeLayout(false);
            this.TreeViewAndControlsSplitContainer.ResumeLayout(false);
            this.ItemControlsGroupBox.ResumeLayout(false);
            this.ItemControlsGroupBox.PerformLayout();
            this.mExplorerMenu.ResumeLayout(false);
            this.mExplorerMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
