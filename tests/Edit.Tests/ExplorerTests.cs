using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using KernelStandIn;
using Xunit;

namespace Edit.Tests
{
    /// <summary>
    /// The host's calls and what the Model Explorer window does, on the sample model of the host start.
    /// </summary>
    public class ExplorerTests
    {
        [Fact]
        public void DisplayShowsSectionsThenLooseItemsWithTheirClassIcons()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                // Opening already fills the tree. Top-level sections come first in model order,
                // then the loose items.
                Assert.Equal(new[] { "Base plate", "Shaft", "Ball", "Outline", "Title", "Front view", "Plate width", "Logo", "Callout" }, w.Names(w.Tree.Nodes));
                // Under Shaft the same order holds: its child section Collar comes before its
                // note.
                Assert.Equal(new[] { "Collar", "Shaft note" }, w.Names(w.Node("Shaft").Nodes));
                // 3DS, SOR, SOR, segment strip, 3D label, view point, measurement, overlay, smart label
                Assert.Equal(new[] { 0, 2, 2, 10, 8, 12, 18, 16, 26 }, w.Tree.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex).ToArray());

                // Calling Display again while the explorer is open leaves one Explorer form, the
                // one already shown, rather than opening a second.
                Explorer.Display(Marshal.GetIUnknownForObject(w.Model), Marshal.GetIUnknownForObject(w.View), 0, new IntPtr(Program.ClientID));
                Assert.Same(w.Form, Application.OpenForms.OfType<Explorer>().Single());
            }
        }

        [Fact]
        public void StructureEventsRebuildTheTreeOthersDoNot()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                // AddItem notifies the explorer, which rebuilds the tree and puts the new note
                // after the other loose items.
                w.Model.AddItem(new StandInItem(w.Model, "New note", Explorer.KernelCadClassId.eLabel3DId, "Notes"), null);
                Assert.Equal("New note", w.Tree.Nodes.Cast<TreeNode>().Last().Text);

                // Items.Add changes the list without notifying anyone, so the tree learns of the
                // note only from an event sent by hand.
                w.Model.Items.Add(new StandInItem(w.Model, "Quiet note", Explorer.KernelCadClassId.eLabel3DId, "Notes"));
                // Event code 4 leaves the tree as it is; code 6 below rebuilds it.
                Explorer.OnEvent(4, 0);
                Assert.DoesNotContain("Quiet note", w.Names(w.Tree.Nodes));
                Explorer.OnEvent(6, 0);
                Assert.Contains("Quiet note", w.Names(w.Tree.Nodes));
            }
        }

        /// <summary>
        /// A section whose turning makes the kernel report a structure change.
        /// </summary>
        class ReportingSection : StandInSection, SydaNex.IFrame2
        {
            public ReportingSection(StandInModel model)
                : base(model, "Turntable", "Disk", Explorer.KernelCadClassId.eCSectSORId, 1, 0, 1)
            { }

            void SydaNex.IFrame2.Translate(double Vx, double Vy, double Vz) { }

            /// <summary>
            /// Rotating adds an item through AddItem, so the model reports a structure change while
            /// the explorer is still applying the transformation.
            /// </summary>
            void SydaNex.IFrame2.Rotate(double dAng, double vxDirAxis, double vyDirAxis, double vzDirAxis)
            {
                m_model.AddItem(new StandInItem(m_model, "Turn note", Explorer.KernelCadClassId.eLabel3DId, ""), null);
            }
        }

        [Fact]
        public void NoRebuildWhileATransformationSuppressesIt()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Model.AddItem(new ReportingSection(w.Model), null);
                w.Click("Turntable");
                w.PressButton("btnPosition");
                // Apply on the position form turns the selected section, which here adds Turn note
                // in the middle of the transformation.
                ExplorerWindow.Find<Button>(w.Field<PositionAndOrientationForm>("m_poForm"), "btnApply").PerformClick();

                // The change reported during the rotation did not rebuild the tree, so Turntable
                // is still the one selected.
                Assert.DoesNotContain("Turn note", w.Names(w.Tree.Nodes));
                Assert.Equal(new[] { "Turntable" }, w.Selected());
                // A StructureChanged event after the transformation has finished does rebuild the
                // tree.
                Explorer.OnEvent(StandInModel.StructureChanged, 0);
                Assert.Contains("Turn note", w.Names(w.Tree.Nodes));
            }
        }

        [Fact]
        public void ClickReplacesCtrlTogglesShiftAddsARangeAndTheViewIsTold()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Ball");
                // Ctrl adds to the selection made by the plain click, and the view receives the
                // whole selection in tree order.
                w.Click("Callout", control: true);
                Assert.Equal(new[] { "Ball", "Callout" }, w.Selected());
                Assert.Equal(new[] { "Ball", "Callout" }, w.View.LastSelection);
                // Ctrl on a node that is already selected removes it.
                w.Click("Ball", control: true);
                Assert.Equal(new[] { "Callout" }, w.Selected());

                w.Click("Base plate");
                // Shift selects from the anchor Base plate to Outline in tree order, taking
                // Shaft's children on the way. Both ends are included because the anchor was
                // already selected by the plain click.
                w.Click("Outline", shift: true);
                Assert.Equal(new[] { "Base plate", "Shaft", "Collar", "Shaft note", "Ball", "Outline" }, w.Selected());

                w.Click("Title");
                // Ctrl with Shift adds the range from the anchor Title to Logo.
                w.Click("Logo", control: true, shift: true);
                Assert.Equal(new[] { "Title", "Front view", "Plate width", "Logo" }, w.Selected());
            }
        }

        /// <summary>
        /// A view whose context does not let the plug-in send its selection.
        /// </summary>
        class QuietView : StandInView, SydaNex.IKCContext
        {
            public QuietView(StandInModel model) : base(model) { }

            /// <summary>
            /// Every parameter reads false, so the plug-in's check before sending the selection
            /// fails.
            /// </summary>
            bool SydaNex.IKCContext.GetBoolParam(int paramID) { return false; }
        }

        [Fact]
        public void TheViewIsNotToldWhenItsContextDoesNotAllowIt()
        {
            StandInModel model = Program.SampleModel();
            using (ExplorerWindow w = new ExplorerWindow(model, new QuietView(model)))
            {
                w.Click("Ball");
                Assert.Equal(new[] { "Ball" }, w.Selected());
                // The tree still selects Ball, but the view has received no selection.
                Assert.Empty(w.View.LastSelection);
            }
        }

        [Fact]
        public void ItemPanelShowsTheSelectedSectionOrItem()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Shaft");
                // A section shows as an Object with its kind, name and layer. Its button offers
                // Set current, and Up and the local-frame box are enabled.
                Assert.Equal(new[] { "Object", "Cylinder", "Shaft", "Parts", "Set current" },
                    new[] { w.Text("lblItemTypeValue"), w.Text("lblObjectTypeValue"), w.Text("tbName"), w.Text("lblLayerValue"), w.Text("bnSetCurrent") });
                Assert.True(w.Control<CheckBox>("cbVisible").Checked);
                Assert.True(w.Control<CheckBox>("cbShowLocalFrame").Enabled);
                Assert.True(w.Control<Button>("bnUp").Enabled && w.Control<Button>("bnSetCurrent").Enabled);

                w.Click("Front view");
                // A view point is a scene item. Its button reads Make default but is disabled, as
                // are Up and the local-frame box.
                Assert.Equal(new[] { "View Point", "Scene Item", "Make default" },
                    new[] { w.Text("lblItemTypeValue"), w.Text("lblObjectTypeValue"), w.Text("bnSetCurrent") });
                Assert.False(w.Control<CheckBox>("cbShowLocalFrame").Enabled);
                Assert.False(w.Control<Button>("bnUp").Enabled || w.Control<Button>("bnSetCurrent").Enabled);

                // Two sections of different types have no common object type, nor have two
                // sections of one type with a plain item after them.
                w.Click("Base plate");
                w.Click("Ball", control: true);
                // Base plate and Ball are sections of different kinds, so there is no common
                // object type and, with two nodes selected, no single name.
                Assert.Equal("", w.Text("lblObjectTypeValue"));
                Assert.Equal("", w.Text("tbName"));
                // A note under Outline and a second segment strip section at the top level make
                // the Shift range Outline to Outline 2 hold two sections of one kind with a plain
                // item between them.
                w.Model.AddItem(new StandInItem(w.Model, "Outline note", Explorer.KernelCadClassId.eLabel3DId, ""), w.Section("Outline"));
                w.Model.AddItem(new StandInSection(w.Model, "Outline 2", "Ellipse", Explorer.KernelCadClassId.eSegmentStripSectionId, 1), null);
                w.Click("Outline");
                w.Click("Outline 2", shift: true);
                Assert.Equal(new[] { "Outline", "Outline note", "Outline 2" }, w.Selected());
                // The plain item alone is enough to empty the common object type.
                Assert.Equal("", w.Text("lblObjectTypeValue"));
            }
        }

        [Fact]
        public void LayerIsMultipleAcrossLayersAndDefaultWhenEmpty()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Ball");
                // Ball's layer is empty, so it shows as Default.
                Assert.Equal("Default", w.Text("lblLayerValue"));
                w.Click("Title");
                w.Click("Plate width", control: true);
                // Title and Plate width share the Notes layer.
                Assert.Equal("Notes", w.Text("lblLayerValue"));
                w.Click("Logo", control: true);
                // Logo is on another layer, so the label reads Multiple.
                Assert.Equal("Multiple", w.Text("lblLayerValue"));
            }
        }

        [Fact]
        public void RenameWithEnterTabOrLeavingAndARefusedNameLeavesTheTree()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Ball");
                TextBox name = w.Control<TextBox>("tbName");
                name.Text = "Big ball";
                // Enter commits the new name to the section in the model.
                ExplorerWindow.Raise(name, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("Big ball", w.Section("Big ball").GetName());
                name.Text = "Ball 2";
                ExplorerWindow.Raise(name, "OnKeyPress", new KeyPressEventArgs('\t'));
                name.Text = "Ball 3";
                ExplorerWindow.Raise(name, "OnLeave", EventArgs.Empty);
                // Tab commits Ball 2, then leaving the box commits Ball 3, and the node third in
                // the tree shows it.
                Assert.Equal("Ball 3", w.Tree.Nodes[2].Text);

                name.Text = "";
                // An empty name is refused, so both the node and the model keep Ball 3.
                ExplorerWindow.Raise(name, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("Ball 3", w.Tree.Nodes[2].Text);
                Assert.Equal("Ball 3", w.Model.Sections[2].GetName());
            }
        }

        [Fact]
        public void VisibleAndLocalFrameCheckBoxesApplyToTheWholeSelection()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Ball");
                w.Click("Title", control: true);
                // The update count is taken first, to show that the view is asked to redraw after
                // the change.
                int updates = w.View.UpdateCount;
                w.Control<CheckBox>("cbVisible").Checked = false;
                // Items[0] is Title, the first loose item. Unchecking hides every selected node,
                // whether section or item.
                Assert.False(w.Section("Ball").Visible || w.Model.Items[0].Visible);
                Assert.True(w.View.UpdateCount > updates);
                w.Control<CheckBox>("cbVisible").Checked = true;
                Assert.True(w.Section("Ball").Visible && w.Model.Items[0].Visible);

                w.Click("Base plate");
                w.Click("Ball", control: true);
                // The local frame is set on both selected sections, and Shaft, which is not
                // selected, is untouched.
                w.Control<CheckBox>("cbShowLocalFrame").Checked = true;
                Assert.True(w.Section("Base plate").FrameVisible && w.Section("Ball").FrameVisible);
                Assert.False(w.Section("Shaft").FrameVisible);

                // Selecting alone changes no item, though the boxes follow the clicked one.
                w.Model.Items[0].Visible = false;
                w.Click("Shaft");
                w.Click("Ball", control: true);
                w.Click("Title", control: true);
                // The box follows Title, the node clicked last, which was hidden directly in the
                // model. Selecting it did not hide Shaft or Ball, and the frame flags set earlier
                // keep their values.
                Assert.False(w.Control<CheckBox>("cbVisible").Checked);
                Assert.True(w.Section("Shaft").Visible && w.Section("Ball").Visible);
                Assert.False(w.Section("Shaft").FrameVisible);
                Assert.True(w.Section("Ball").FrameVisible);
            }
        }

        [Fact]
        public void SetCurrentAndMakeNotCurrent()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Ball");
                w.PressButton("bnSetCurrent");
                Assert.Same(w.Section("Ball"), w.Model.Current);
                // The current section gets icon 3 instead of the plain SOR icon 2, and the button
                // turns into Make not current.
                Assert.Equal(3, w.Node("Ball").ImageIndex);
                Assert.Equal("Make not current", w.Text("bnSetCurrent"));

                // A second press clears the current section, restoring the icon and the caption.
                w.PressButton("bnSetCurrent");
                Assert.Null(w.Model.Current);
                Assert.Equal(2, w.Node("Ball").ImageIndex);
                Assert.Equal("Set current", w.Text("bnSetCurrent"));
            }
        }

        [Fact]
        public void GoToSendsTheViewToTheSelectedItem()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                // The path goes through Shaft to its child Collar.
                w.Click("Shaft/Collar");
                w.PressButton("bnGoTo");
                Assert.Equal("Collar", w.View.LastGoTo);
            }
        }

        [Fact]
        public void UpAndDownMoveASectionAmongItsSiblings()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Ball");
                w.PressButton("bnDown");
                // Down swaps Ball with the following section, Outline, and Ball stays selected.
                Assert.Equal(new[] { "Base plate", "Shaft", "Outline", "Ball" }, w.Model.Sections.Select(s => s.GetName()));
                Assert.Equal(new[] { "Ball" }, w.Selected());
                w.PressButton("bnUp");
                Assert.Equal("Ball", w.Model.Sections[2].GetName());

                w.Click("Base plate");
                // Up on the first section changes nothing.
                w.PressButton("bnUp");
                Assert.Equal(new[] { "Base plate", "Shaft", "Ball", "Outline" }, w.Model.Sections.Select(s => s.GetName()));

                w.Model.AddItem(new StandInSection(w.Model, "Pin", "Cylinder", Explorer.KernelCadClassId.eCSectSORId, 1), w.Section("Shaft"));
                w.Click("Shaft/Pin");
                // Pin was added under Shaft after Collar, and Up moves it before Collar. In the
                // tree, child sections still come before Shaft's note.
                w.PressButton("bnUp");
                Assert.Equal(new[] { "Pin", "Collar" }, w.Section("Shaft").Children.Select(s => s.GetName()));
                Assert.Equal(new[] { "Pin", "Collar", "Shaft note" }, w.Names(w.Node("Shaft").Nodes));
            }
        }

        [Fact]
        public void DeleteFromTheMenuOrWithTheDeleteKey()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Ball");
                w.Click("Logo", control: true);
                w.Menu("Action", "Delete");
                Assert.DoesNotContain("Ball", w.Model.Sections.Select(s => s.GetName()));
                Assert.DoesNotContain("Logo", w.Model.Items.Select(i => i.GetName()));
                Assert.Equal(new[] { "Base plate", "Shaft", "Outline", "Title", "Front view", "Plate width", "Callout" }, w.Names(w.Tree.Nodes));
                // Deleting a section and an item together removes both and marks the model as
                // modified.
                Assert.True(w.Model.PersistModified);

                w.Click("Title");
                // The Delete key on the tree does the same as the menu item.
                w.Press(w.Tree, Keys.Delete);
                Assert.DoesNotContain("Title", w.Names(w.Tree.Nodes));
            }
        }

        [Fact]
        public void DetachMovesTheItemToTheTopLevel()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Shaft/Collar");
                w.Menu("Action", "Detach");
                // Detach moves Collar to the end of the top-level sections and out from under
                // Shaft.
                Assert.Equal(new[] { "Base plate", "Shaft", "Ball", "Outline", "Collar" }, w.Model.Sections.Select(s => s.GetName()));
                Assert.Equal(new[] { "Shaft note" }, w.Names(w.Node("Shaft").Nodes));
            }
        }

        [Fact]
        public void JoinPutsTheCurrentSectionIntoTheSelectedOne()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Ball");
                w.PressButton("bnSetCurrent");
                w.Click("Base plate");
                // With Ball current and Base plate selected, Join makes Ball a child of Base
                // plate.
                w.Menu("Action", "Join");
                Assert.Same(w.Section("Base plate"), w.Section("Ball").Parent);
                Assert.Equal(new[] { "Ball" }, w.Names(w.Node("Base plate").Nodes));
            }
        }

        [Fact]
        public void ARebuildSelectsNothingSoDeleteRightAfterRemovesNothing()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Shaft");
                w.Menu("Action", "Join");
                // Shaft was the last selection the view received before Join rebuilt the tree.
                Assert.Equal(new[] { "Shaft" }, w.View.LastSelection);
                w.Menu("Action", "Delete");
                Assert.Equal(new[] { "Base plate", "Shaft", "Ball", "Outline", "Title", "Front view", "Plate width", "Logo", "Callout" }, w.Names(w.Tree.Nodes));
                // The rebuilt tree has nothing selected, so Delete removes nothing: the 4
                // top-level sections and 5 loose items all remain.
                Assert.Equal(9, w.Model.Sections.Count + w.Model.Items.Count);
            }
        }

        [Fact]
        public void JoinToCurPutsTheSelectedItemIntoTheCurrentSection()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Shaft");
                w.PressButton("bnSetCurrent");
                w.Click("Title");
                w.Menu("Action", "Join to cur");
                // Title moves under the current section Shaft, after its existing children.
                Assert.Equal(new[] { "Collar", "Shaft note", "Title" }, w.Names(w.Node("Shaft").Nodes));
                Assert.DoesNotContain("Title", w.Names(w.Tree.Nodes));
            }
        }

        [Fact]
        public void SubtractTakesTheSelectedSectionFromTheCurrentOneButNotItself()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                StandInSection plate = w.Section("Base plate"), ball = w.Section("Ball");
                w.Click("Base plate");
                w.PressButton("bnSetCurrent");
                w.Menu("Action", "Subtract");
                // Subtract does nothing when the selected section is the current one.
                Assert.Empty(plate.Subtracted);

                w.Click("Ball");
                w.Menu("Action", "Subtract");
                // Ball is subtracted from the current Base plate and leaves the tree.
                Assert.Equal(new[] { ball }, plate.Subtracted);
                Assert.DoesNotContain("Ball", w.Names(w.Tree.Nodes));
            }
        }

        [Fact]
        public void ReplicateAddsACopyOfTheSelectedSection()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Click("Shaft");
                w.Menu("Action", "Replicate");
                StandInSection copy = w.Model.Sections.Last();
                // The copy is a new section appended after the others, with the same name.
                Assert.NotSame(w.Model.Sections[1], copy);
                Assert.Equal("Shaft", copy.GetName());
                // The copy's node is fifth, after the four original sections, and it carries
                // copies of Shaft's child section and note.
                Assert.Equal(new[] { "Collar", "Shaft note" }, w.Names(w.Tree.Nodes[4].Nodes));
            }
        }

        [Fact]
        public void BranchHideAndShowTakeTheChildrenAlong()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                StandInSection shaft = w.Section("Shaft");
                w.Click("Shaft");
                w.Menu("Branch", "Hide");
                // Hide on a branch hides the section, its child section and its item, and the box
                // follows. Ball, outside the branch, stays visible.
                Assert.False(shaft.Visible || shaft.Children[0].Visible || shaft.Items[0].Visible);
                Assert.False(w.Control<CheckBox>("cbVisible").Checked);
                Assert.True(w.Section("Ball").Visible);
                w.Menu("Branch", "Show");
                Assert.True(shaft.Visible && shaft.Children[0].Visible && shaft.Items[0].Visible);
            }
        }

        [Fact]
        public void SelectAllWithTheMenuOrAKeyAndClearSelection()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Menu("Selection", "Select All");
                // Eleven nodes are selected: the nine top-level ones plus Collar and Shaft note.
                Assert.Equal(11, w.Selected().Length);
                w.Menu("Selection", "Clear Selection");
                Assert.Empty(w.Selected());
                // With nothing selected, the item panel is disabled.
                Assert.False(w.Control<GroupBox>("ItemControlsGroupBox").Enabled);

                // Ctrl+A leaves the selection empty, while the plain A key below selects every
                // node.
                w.Press(w.Tree, Keys.A | Keys.Control);
                Assert.Empty(w.Selected());
                w.Press(w.Tree, Keys.A);
                Assert.Equal(11, w.Selected().Length);
            }
        }

        [Fact]
        public void ViewHideAllAndShowAll()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                w.Menu("View", "Hide All");
                // Hide All and Show All act on every top-level section and loose item.
                Assert.False(w.Model.Sections.Any(s => s.Visible) || w.Model.Items.Any(i => i.Visible));
                w.Menu("View", "Show All");
                Assert.True(w.Model.Sections.All(s => s.Visible) && w.Model.Items.All(i => i.Visible));
            }
        }

        [Fact]
        public void ClosingUnregistersAndTheNextDisplayOpensAFreshWindow()
        {
            StandInModel model = Program.SampleModel();
            int forwarded = 0;
            Explorer first;
            PositionAndOrientationForm po;
            using (ExplorerWindow w = new ExplorerWindow(model))
            {
                first = w.Form;
                // Counts the events the model raises after the explorer is opened.
                model.ModelEvent += delegate { forwarded++; };
                w.Click("Ball");
                w.PressButton("btnPosition");
                po = w.Field<PositionAndOrientationForm>("m_poForm");
                Assert.True(po.Visible);
            }
            // Closing the explorer also disposes the position form it opened.
            Assert.True(po.IsDisposed);
            Assert.Empty(model.Clients);
            model.AddItem(new StandInItem(model, "After close", Explorer.KernelCadClassId.eLabel3DId, ""), null);
            // With no client registered, adding an item raises no event.
            Assert.Equal(0, forwarded);

            using (ExplorerWindow w = new ExplorerWindow(model))
            {
                // The next open makes a new form, which shows the item added while the explorer
                // was closed.
                Assert.NotSame(first, w.Form);
                Assert.Contains("After close", w.Names(w.Tree.Nodes));
            }
        }
    }
}
