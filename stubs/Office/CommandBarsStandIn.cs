// STAND-IN for Office's command bars as the mail client shows them in an explorer window: bars,
// buttons and popups in memory. A button's Execute() raises its Click, as Office does; whether a
// user could reach it (enabled, with every popup above it enabled) is for the caller to check.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace OutlookStandIn
{
    public class OutlookCommandBars : CommandBars
    {
        public List<OutlookCommandBar> List = new List<OutlookCommandBar>();

        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            // Only Name is kept; Position, MenuBar and Temporary are ignored. Office uses Position
            // to place the bar and deletes a Temporary bar when the host closes.
            OutlookCommandBar bar = new OutlookCommandBar(this) { Name = Name as string ?? "" };
            List.Add(bar);
            return bar;
        }

        /// <summary>Every control on every bar, depth first.</summary>
        public IEnumerable<OutlookCommandBarControl> AllControls()
        {
            return List.SelectMany(b => b.ControlList.AllControls());
        }
    }

    public class OutlookCommandBar : CommandBar
    {
        readonly OutlookCommandBars m_bars;

        public OutlookCommandBar(OutlookCommandBars bars)
        {
            m_bars = bars;
            ControlList = new OutlookCommandBarControls(null);
            Enabled = true;
        }

        public OutlookCommandBarControls ControlList { get; private set; }
        public CommandBarControls Controls { get { return ControlList; } }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }

        public void Delete()
        {
            m_bars.List.Remove(this);
        }
    }

    public class OutlookCommandBarControls : CommandBarControls
    {
        readonly OutlookCommandBarPopup m_parent;
        public List<OutlookCommandBarControl> List = new List<OutlookCommandBarControl>();

        public OutlookCommandBarControls(OutlookCommandBarPopup parent)
        {
            m_parent = parent;
        }

        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            // Id, Parameter, Before and Temporary are ignored, and every control goes to the end
            // of the list; Office inserts before the Before index when one is given. Any Type
            // other than msoControlPopup gives a button here.
            OutlookCommandBarControl control = Type is MsoControlType && (MsoControlType)Type == MsoControlType.msoControlPopup
                ? (OutlookCommandBarControl)new OutlookCommandBarPopup() : new OutlookCommandBarButton();
            control.ParentPopup = m_parent;
            List.Add(control);
            return control;
        }

        public IEnumerable<OutlookCommandBarControl> AllControls()
        {
            foreach (OutlookCommandBarControl control in List)
            {
                yield return control;
                OutlookCommandBarPopup popup = control as OutlookCommandBarPopup;
                if (popup != null)
                {
                    foreach (OutlookCommandBarControl child in popup.ControlList.AllControls()) yield return child;
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToList().GetEnumerator();
        }
    }

    public abstract class OutlookCommandBarControl : CommandBarControl
    {
        protected OutlookCommandBarControl()
        {
            Caption = "";
            Enabled = true;
        }

        public OutlookCommandBarPopup ParentPopup { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; }

        /// <summary>Enabled, with every popup above it enabled: what a user can click.</summary>
        public bool Reachable
        {
            get { return Enabled && (ParentPopup == null || ParentPopup.Reachable); }
        }
    }

    public class OutlookCommandBarButton : OutlookCommandBarControl, CommandBarButton
    {
        public int FaceId { get; set; }
        public MsoButtonStyle Style { get; set; }
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public void Execute()
        {
            bool cancelDefault = false;
            if (Click != null) Click(this, ref cancelDefault);
        }
    }

    public class OutlookCommandBarPopup : OutlookCommandBarControl, CommandBarPopup
    {
        public OutlookCommandBarPopup()
        {
            ControlList = new OutlookCommandBarControls(this);
        }

        public OutlookCommandBarControls ControlList { get; private set; }
        public CommandBarControls Controls { get { return ControlList; } }
        public string TooltipText { get; set; }
    }
}
