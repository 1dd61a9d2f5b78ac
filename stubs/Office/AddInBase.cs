// STAND-IN for the add-in runtime the mail client hosts (the VSTO 2010 add-in base): the host
// hands the add-in its Application with Load, which runs the generated initialisation and raises
// Startup; Unload raises Shutdown.
using System;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { }
    }
}

namespace Microsoft.Office.Tools
{
    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public abstract class RibbonCollectionBase
    {
        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase
        {
            return (T)this;
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public abstract class OutlookAddInBase
    {
        object m_application;

        protected object DataHost { get { return null; } }
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        /// <summary>What the host does when it loads the add-in.</summary>
        public void Load(object application)
        {
            m_application = application;
            Initialize();
            InitializeDataBindings();
            FinishInitialization();
        }

        /// <summary>What the host does when it unloads the add-in.</summary>
        public void Unload()
        {
            OnShutdown();
        }

        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected virtual void InitializeDataBindings() { }

        protected T GetHostItem<T>(Type type, string name)
        {
            return (T)m_application;
        }

        protected void BeginInit() { }
        protected void EndInit() { }

        protected virtual void OnStartup()
        {
            if (Startup != null) Startup(this, EventArgs.Empty);
        }

        public virtual void OnShutdown()
        {
            if (Shutdown != null) Shutdown(this, EventArgs.Empty);
        }
    }
}
