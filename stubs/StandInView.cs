// Stand-in of the CAD host's view (not a renderer): it keeps and prints what it is asked to do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Edit;
using SydaNex;

namespace KernelStandIn
{
    /// <summary>
    /// The view over a model. It writes each request, with the names it is given, to Log.
    /// </summary>
    public class StandInView : IView, IView2, IKCContext, IViewAdaptorPriv_KC
    {
        /// <summary>The context parameter that lets the plug-in send its selection.</summary>
        public const int NotifySelectionParam = 10;

        private readonly StandInModel m_model;
        public TextWriter Log = Console.Out;
        public int UpdateCount;
        public string LastGoTo;
        public List<string> LastSelection = new List<string>();

        public StandInView(StandInModel model)
        {
            m_model = model;
        }

        public void Update()
        {
            UpdateCount++;
            Log.WriteLine("view: update");
        }

        public void ShowHideAll(bool Show)
        {
            foreach (StandInSection section in m_model.Sections)
                section.Show(Show, true, false);
            foreach (StandInItem item in m_model.Items)
                item.Visible = Show;
            Log.WriteLine("view: " + (Show ? "show all" : "hide all"));
        }

        public void GoTo(IItem iObject)
        {
            LastGoTo = iObject.GetName();
            Log.WriteLine("view: go to " + LastGoTo);
        }

        public bool GetBoolParam(int paramID)
        {
            return paramID == NotifySelectionParam;
        }

        public void Notify(long clientID, int eventID, int param0, IListUnkn_KC64 iUnknPar1, double dParam2, string szParam3)
        {
            LastSelection = new List<string>();
            foreach (IItem item in ((ItemList)iUnknPar1).Items)
                LastSelection.Add(item.GetName());
            Log.WriteLine("view: client {0} selected [{1}]", clientID, string.Join(", ", LastSelection));
        }
    }

    /// <summary>
    /// A list of the kernel's objects, as IArray2 and as the list the plug-in fills for the view.
    /// </summary>
    public class ItemList : IArray2, IListUnkn_KC64
    {
        public readonly IList Items;

        public ItemList(IList items)
        {
            Items = items;
        }

        public int GetCount() { return Items.Count; }
        public object GetAt(int Index) { return Items[Index]; }
        public void InsertAt(int indexAt, ref object val) { Items.Insert(indexAt, val); }
        public void RemoveAt(int Index) { Items.RemoveAt(Index); }
        public void AddTail(object item) { Items.Add(item); }
        public void RemoveAll() { Items.Clear(); }
    }
}
