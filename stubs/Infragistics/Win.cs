// Stand-in for the Infragistics WinForms base types (Infragistics.Win): appearances, value lists, UI elements and the
// shared enums. Small working replacement written from the callers in src/; appearance settings are kept but not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum GradientStyle { Default, None, Vertical, Horizontal, VerticalBump, HorizontalBump, Circular, Rectangular, Elliptical, BackwardDiagonal, ForwardDiagonal, GlassTop37, GlassTop50 }
    public enum GradientAlignment { Default, Element, Client, Form, Container }
    public enum BackHatchStyle { Default, None }
    public enum TextFlowDirection { Horizontal, Vertical }
    public enum TextTrimming { Default, None, Character, EllipsisCharacter, EllipsisPath, EllipsisWord, Word }
    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed, WindowsVista }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum ValueListDisplayStyle { Default, DisplayText, DataValue, Picture, DisplayTextAndPicture, PictureAndDisplayText }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum ButtonDisplayStyle { Always, Never, OnMouseEnter, OnMouseEnterOrFocus, OnFocus, OnCellActivate, OnRowActivate }
    public enum ScaleImage { Always, Never, OnlyWhenNeeded, UpscaleOnly }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, InsetSoft, Raised, RaisedSoft, Etched, Rounded1, Rounded1Etched, Rounded4, Rounded4Thick, TwoColor, WindowsXP, WindowsXPCommand, Double }
    public enum UIElementButtonStyle { Default, Borderless, Button, Button3D, Flat, FlatBorderless, Office2003ToolbarButton, Office2003BorderlessButton, Office2007ButtonSeamless, Office2007ButtonToggleButton, Office2007RibbonButton, Office2007ToolbarButton, Office2007ScrollbarButton, OfficeXPToolbarButton, Office2010Button, Office2013Button, Popup, PopupBorderless, PopupSoft, PopupSoftBorderless, ScenicRibbonButton, VisualStudio2005Button, VisualStudio2005ToolbarButton, WindowsVista, WindowsVistaButton, WindowsXPBorderlessButton, WindowsXPButton, WindowsXPCommandButton, WindowsXPToolbarButton, Windows7ToolbarButton, Windows8Button }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Flat, Office2000, Office2003, Office2007, Office2007Flat, Office2010, Office2013, OfficeXP, VisualStudio2005, WindowsVista, ScenicRibbon }
    public enum UIElementBorderWidth { Default }

    /// <summary>Font settings of an appearance (accepted, not drawn).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
        public DefaultableBoolean Underline { get; set; }
        public DefaultableBoolean Strikeout { get; set; }
        public string BoldAsString { get { return Bold.ToString(); } set { Bold = Parse(value); } }
        public string ItalicAsString { get { return Italic.ToString(); } set { Italic = Parse(value); } }
        public string UnderlineAsString { get { return Underline.ToString(); } set { Underline = Parse(value); } }
        public string StrikeoutAsString { get { return Strikeout.ToString(); } set { Strikeout = Parse(value); } }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public void Reset() { Bold = Italic = Underline = Strikeout = DefaultableBoolean.Default; Name = null; SizeInPoints = 0; }
        static DefaultableBoolean Parse(string s)
        {
            DefaultableBoolean r;
            return Enum.TryParse(s, true, out r) ? r : DefaultableBoolean.Default;
        }
    }

    /// <summary>Appearance settings: every value assigned is kept and read back unchanged; only some are drawn.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Appearance : ICloneable
    {
        public Appearance() { FontData = new FontData(); }
        public Appearance(string key) : this() { Key = key; }
        public string Key { get; set; }
        Color backColor, foreColor; object image; HAlign textHAlign;
        /// <summary>Raised when a drawn setting changes (back/fore colour, image, alignment).</summary>
        public event EventHandler Cambio;
        internal static event EventHandler CualquierCambio;
        void Cambiar() { Cambio?.Invoke(this, EventArgs.Empty); CualquierCambio?.Invoke(this, EventArgs.Empty); }
        public Color BackColor { get { return backColor; } set { if (backColor == value) return; backColor = value; Cambiar(); } }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color BackColorDisabled2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor3DBase { get; set; }
        public FontData FontData { get; private set; }
        public Color ForeColor { get { return foreColor; } set { if (foreColor == value) return; foreColor = value; Cambiar(); } }
        public Color ForeColorDisabled { get; set; }
        public object Image { get { return image; } set { image = value; Cambiar(); } }
        public object ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get { return textHAlign; } set { if (textHAlign == value) return; textHAlign = value; Cambiar(); } }
        public VAlign TextVAlign { get; set; }
        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { HAlign h; TextHAlign = Enum.TryParse(value, true, out h) ? h : HAlign.Default; } }
        public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { VAlign v; TextVAlign = Enum.TryParse(value, true, out v) ? v : VAlign.Default; } }
        public TextTrimming TextTrimming { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public Alpha ImageAlpha { get; set; }
        public Cursor Cursor { get; set; }
        /// <summary>
        /// Reset clears only the colours, image, text alignment and font named here. Gradient
        /// settings, BorderColor3DBase, image alignment, alpha, trimming, cursor, background image
        /// and Key keep their values, whereas the Infragistics Appearance.Reset returns every
        /// setting to its default.
        /// </summary>
        public void Reset()
        {
            BackColor = BackColor2 = BackColorDisabled = BackColorDisabled2 = BorderColor = ForeColor = ForeColorDisabled = Color.Empty;
            Image = null; TextHAlign = HAlign.Default; TextVAlign = VAlign.Default; FontData.Reset();
        }
        public object Clone() { var a = (Appearance)MemberwiseClone(); a.Cambio = null; return a; }
    }

    /// <summary>Collection of named appearances (accepted).</summary>
    public class AppearancesCollection : List<Appearance>
    {
        public new Appearance Add(Appearance a) { base.Add(a); return a; }
        public Appearance Add(string key) { var a = new Appearance(key); base.Add(a); return a; }
    }

    public class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection) { Degrees = degrees; FlowDirection = flowDirection; }
        public int Degrees { get; set; }
        public TextFlowDirection FlowDirection { get; set; }
    }

    /// <summary>An item of a value list: the value it stands for and the text it shows.</summary>
    public class ValueListItem
    {
        public ValueListItem() { Appearance = new Appearance(); }
        public ValueListItem(object dataValue) : this() { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) : this() { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        private string displayText;
        public string DisplayText { get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); } set { displayText = value; } }
        public CheckState CheckState { get; set; }
        public Appearance Appearance { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
        internal ValueListItemsCollection Owner;
        public override string ToString() { return DisplayText; }
    }

    public class ValueListItemsCollection : IEnumerable
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public ValueListItem Add(ValueListItem item) { item.Owner = this; items.Add(item); OnChanged(); return item; }
        public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public void AddRange(ValueListItem[] list) { foreach (var i in list) { i.Owner = this; items.Add(i); } OnChanged(); }
        public void Insert(int index, ValueListItem item) { item.Owner = this; items.Insert(index, item); OnChanged(); }
        public void Remove(ValueListItem item) { items.Remove(item); OnChanged(); }
        public void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }
        public int Count { get { return items.Count; } }
        public int IndexOf(ValueListItem item) { return items.IndexOf(item); }
        public bool Contains(ValueListItem item) { return items.Contains(item); }
        public ValueListItem this[int index] { get { return items[index]; } }
        public ValueListItem[] All { get { return items.ToArray(); } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        internal ValueListItem FindByValue(object value)
        {
            foreach (var i in items) if (Valores.Iguales(i.DataValue, value)) return i;
            return null;
        }
        internal ValueListItem FindByText(string text)
        {
            foreach (var i in items) if (string.Equals(i.DisplayText, text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return null;
        }
    }

    /// <summary>What a column or editor can take as its list of values (a value list, a combo, a drop-down).</summary>
    public interface IValueList
    {
        /// <summary>Text shown for a data value (null when the value is not in the list).</summary>
        string GetText(object dataValue);
        /// <summary>Data value for a shown text (null when the text is not in the list).</summary>
        object GetValue(string text, out bool found);
        /// <summary>Pairs (data value, text) to offer in a drop-down.</summary>
        IList<KeyValuePair<object, string>> GetItems();
    }

    /// <summary>A list of ValueListItems with a key (DisplayLayout.ValueLists).</summary>
    public class ValueListData : IValueList
    {
        public ValueListData() { ValueListItems = new ValueListItemsCollection(); Appearance = new Appearance(); }
        public ValueListData(string key) : this() { Key = key; }
        public string Key { get; set; }
        public ValueListDisplayStyle DisplayStyle { get; set; }
        public ValueListItemsCollection ValueListItems { get; private set; }
        public Appearance Appearance { get; set; }
        public int MaxDropDownItems { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public object Tag { get; set; }
        public string GetText(object dataValue)
        {
            var i = ValueListItems.FindByValue(dataValue);
            return i == null ? null : (DisplayStyle == ValueListDisplayStyle.DataValue ? Convert.ToString(i.DataValue) : i.DisplayText);
        }
        public object GetValue(string text, out bool found)
        {
            var i = ValueListItems.FindByText(text);
            found = i != null;
            return i == null ? null : i.DataValue;
        }
        public IList<KeyValuePair<object, string>> GetItems()
        {
            var l = new List<KeyValuePair<object, string>>();
            foreach (ValueListItem i in ValueListItems) l.Add(new KeyValuePair<object, string>(i.DataValue, i.DisplayText));
            return l;
        }
    }
    public enum ValueListSortStyle { None, Ascending, Descending, AscendingByValue, DescendingByValue }

    public class ValueListsCollection : IEnumerable
    {
        readonly List<ValueListData> lists = new List<ValueListData>();
        public ValueListData Add(string key) { var v = new ValueListData(key); lists.Add(v); return v; }
        public ValueListData Add() { return Add(""); }
        public ValueListData Add(ValueListData v) { lists.Add(v); return v; }
        public void AddRange(ValueListData[] l) { lists.AddRange(l); }
        public bool Exists(string key) { return Find(key) != null; }
        public void Clear() { lists.Clear(); }
        public void Remove(string key) { var v = Find(key); if (v != null) lists.Remove(v); }
        public int Count { get { return lists.Count; } }
        public ValueListData this[int index] { get { return lists[index]; } }
        public ValueListData this[string key]
        {
            get { var v = Find(key); if (v == null) throw new ArgumentException("No existe la lista de valores " + key); return v; }
        }
        ValueListData Find(string key) { return lists.Find(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public IEnumerator GetEnumerator() { return lists.GetEnumerator(); }
    }

    /// <summary>An element under the mouse: the row/cell it belongs to is its context.</summary>
    public class UIElement
    {
        public UIElement(object context, Rectangle rect) { Context = context; Rect = rect; }
        public object Context { get; private set; }
        public Rectangle Rect { get; private set; }
        public UIElement Parent { get; internal set; }
        internal Func<Point, UIElement> Hit;
        /// <summary>
        /// With no Hit delegate this gives back the element itself, even for a point outside Rect.
        /// Infragistics instead searches the child elements and gives null for a point outside the
        /// element.
        /// </summary>
        public UIElement ElementFromPoint(Point point) { return Hit == null ? this : (Hit(point) ?? this); }
        public object GetContext(Type type) { return GetContext(type, true); }
        public object GetContext(Type type, bool checkParentElementContexts)
        {
            for (var e = this; e != null; e = checkParentElementContexts ? e.Parent : null)
                if (e.Context != null && type.IsInstanceOfType(e.Context)) return e.Context;
            return null;
        }
        public UIElement GetAncestor(Type type)
        {
            for (var e = Parent; e != null; e = e.Parent) if (type.IsInstanceOfType(e)) return e;
            return null;
        }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>Equality of data values as the lists compare them (1 == 1m == "1").</summary>
    internal static class Valores
    {
        public static bool Iguales(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible)
            {
                try
                {
                    if (EsNumero(a) || EsNumero(b))
                        return Convert.ToDecimal(a) == Convert.ToDecimal(b);
                }
                catch { }
            }
            return string.Equals(a.ToString().Trim(), b.ToString().Trim(), StringComparison.OrdinalIgnoreCase);
        }
        public static bool EsNumero(object o)
        {
            return o is int || o is long || o is short || o is decimal || o is double || o is float || o is byte;
        }
    }
}

// Namespaces the code names only in `using` lines (stand-ins; nothing in them is used).
namespace Infragistics { internal static class EspacioDeNombres { } }
namespace Infragistics.Shared { internal static class EspacioDeNombres { } }
namespace Infragistics.Shared.Serialization { internal static class EspacioDeNombres { } }
namespace Infragistics.Documents.Excel { internal static class EspacioDeNombres { } }
namespace Infragistics.Documents.Report { internal static class EspacioDeNombres { } }
namespace Infragistics.Excel { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.ValueList { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.AppStyling { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.AppStyling.Runtime { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.CalcEngine { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.Printing { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinChart { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinStatusBar { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinTree { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinScrollBar { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinListView { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.FormattedLinkLabel { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinPopupControlContainer { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinToolTip { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinProgressBar { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.Initializers { internal static class EspacioDeNombres { } }
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle { SingleRowAutoSize, MultiRowAutoSize, MultiRowCompressed, MultiRowSizeToFit, SingleRowCompressed, SingleRowFixed, SingleRowJustified, SingleRowSizeToFit, MultiRowFixed, MultiRowJustified }
    public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
}
