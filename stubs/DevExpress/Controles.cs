// Stand-ins for the DevExpress WinForms pieces the code uses: SplashScreenManager (shows nothing),
// NavigationFrame/NavigationPage (switch the visible page), SimpleButton, SplitterControl, UserLookAndFeel.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Wait form manager: shows nothing and lets the code go on.</summary>
    public class SplashScreenManager : Component
    {
        public SplashScreenManager() { }
        /// <summary>
        /// The form, the splash type and the fade flags are ignored.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { }
        public bool IsSplashFormVisible { get; private set; }
        /// <summary>
        /// This stub only sets the flag, while DevExpress's ShowWaitForm displays a wait form.
        /// </summary>
        public void ShowWaitForm() => IsSplashFormVisible = true;
        public void CloseWaitForm() => IsSplashFormVisible = false;
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : Panel
    {
        public string Caption { get; set; }
    }

    public class NavigationPage : NavigationPageBase { }

    public class NavigationPageCollection : CollectionBase
    {
        readonly NavigationFrame marco;
        internal NavigationPageCollection(NavigationFrame m) { marco = m; }
        public NavigationPageBase this[int i] => (NavigationPageBase)List[i];
        public int Add(NavigationPageBase p)
        {
            if (!marco.Controls.Contains(p)) marco.Controls.Add(p);
            p.Dock = DockStyle.Fill;
            p.Visible = marco.SelectedPage == null ? List.Count == 0 : p == marco.SelectedPage;
            return List.Add(p);
        }
        public void AddRange(NavigationPageBase[] ps) { foreach (var p in ps) Add(p); }
    }

    /// <summary>Holds pages and shows only the selected one.</summary>
    public class NavigationFrame : Panel, ISupportInitialize
    {
        NavigationPageBase seleccionada;
        public NavigationFrame() { Pages = new NavigationPageCollection(this); }
        public NavigationPageCollection Pages { get; }
        public NavigationPageBase SelectedPage
        {
            get => seleccionada;
            set
            {
                seleccionada = value;
                foreach (NavigationPageBase p in Pages) p.Visible = p == value;
                if (value != null) { value.Visible = true; value.BringToFront(); }
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button { }
    public class SplitterControl : Splitter { }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Look-and-feel settings: accepted and ignored.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; private set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        /// <summary>
        /// This stub only records the name, while DevExpress's SetSkinStyle applies the skin to the
        /// application's controls.
        /// </summary>
        public void SetSkinStyle(string skinName) => SkinName = skinName;
    }
}
