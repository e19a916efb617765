// Stand-in for the binding core shared by UltraGrid, UltraCombo and UltraDropDown (Infragistics.Win.UltraWinGrid):
// DataSource/DataMember resolve to a list; bands come from the list's properties (child bands from relations);
// rows and cells read and write through to the list's items. Written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class EventManagerBase<T> where T : struct
    {
        readonly HashSet<T> apagados = new HashSet<T>();
        readonly HashSet<T> enCurso = new HashSet<T>();
        bool todos = true;
        public bool AllEventsEnabled { get { return todos; } set { todos = value; } }
        public void SetEnabled(T id, bool enabled) { if (enabled) apagados.Remove(id); else apagados.Add(id); }
        /// <summary>
        /// Only EventGroups.AllEvents has any effect in this stub. Any other group, such as
        /// BeforeEvents or AfterEvents, is ignored, whereas the Infragistics event manager switches
        /// every event in the group it is given.
        /// </summary>
        public void SetEnabled(EventGroups group, bool enabled) { if (group == EventGroups.AllEvents) { todos = enabled; if (enabled) apagados.Clear(); } }
        public bool IsEnabled(T id) { return todos && !apagados.Contains(id); }
        /// <summary>
        /// The group argument is ignored here, so every group reports AllEventsEnabled. The
        /// Infragistics event manager reports whether the named group's events are enabled.
        /// </summary>
        public bool IsEnabled(EventGroups group) { return todos; }
        public bool InProgress(T id) { return enCurso.Contains(id); }
        internal bool Entrar(T id) { return enCurso.Add(id); }
        internal void Salir(T id) { enCurso.Remove(id); }
    }
    public class GridEventManager : EventManagerBase<GridEventIds> { }
    public class ComboEventManager : EventManagerBase<ComboEventIds> { }

    [DefaultEvent("InitializeLayout")]
    public abstract class UltraGridBase : Control, ISupportInitialize
    {
        protected UltraGridBase()
        {
            DisplayLayout = new UltraGridLayout(this);
            Seleccion = new Selected(this);
        }
        internal Selected Seleccion;
        internal List<UltraGridRow> SeleccionInterna { get { return Seleccion.Rows.lista; } }
        object dataSource;
        string dataMember = "";
        RowsCollection filas;
        internal RowsCollection RowsRaiz { get { return filas; } }
        int enInit;

        public UltraGridLayout DisplayLayout { get; private set; }
        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                var anterior = dataSource as DataSet;
                if (anterior != null) anterior.Tables.CollectionChanged -= TablasCambio;
                dataSource = value;
                // a DataSet bound before its tables exist binds again when they are added
                var conjunto = value as DataSet;
                if (conjunto != null) conjunto.Tables.CollectionChanged += TablasCambio;
                if (enInit == 0) Enlazar();
            }
        }
        void TablasCambio(object sender, CollectionChangeEventArgs e) { if (enInit == 0) Enlazar(); }
        [DefaultValue("")]
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; if (enInit == 0 && dataSource != null) Enlazar(); } }
        public void SetDataBinding(object dataSource, string dataMember) { this.dataSource = dataSource; this.dataMember = dataMember ?? ""; Enlazar(); }
        /// <summary>
        /// hideNewColumns is ignored in this stub and new columns are always shown. In
        /// Infragistics, true hides the columns the new data source adds.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns) { SetDataBinding(dataSource, dataMember); }
        /// <summary>
        /// hideNewColumns and hideNewBands are both ignored here. In Infragistics they hide the
        /// columns and bands that the new data source adds.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns, bool hideNewBands) { SetDataBinding(dataSource, dataMember); }
        public void BeginInit() { enInit++; }
        public void EndInit() { if (enInit > 0 && --enInit == 0 && dataSource != null) Enlazar(); }
        /// <summary>
        /// In this stub, IsUpdating reflects the BeginInit/EndInit nesting count and not
        /// BeginUpdate. In Infragistics, it reports whether BeginUpdate has been called without its
        /// matching EndUpdate.
        /// </summary>
        public bool IsUpdating { get { return enInit > 0; } }
        /// <summary>
        /// BeginUpdate has an empty body in this stub, unlike Infragistics, where it suspends
        /// painting until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { RefrescarVista(); }
        public void EndUpdate(bool invalidate) { RefrescarVista(); }
        public bool UseAppStyling { get; set; }
        public bool UseFlatMode2 { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool SyncWithCurrencyManager { get; set; } = true;
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }

        /// <summary>The rows of band 0.</summary>
        public RowsCollection Rows
        {
            get
            {
                if (filas == null) filas = new RowsCollection(this, DisplayLayout.Bands[0], null, null);
                return filas;
            }
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;

        /// <summary>Raises a grid event unless it is switched off; derived controls dispatch it.</summary>
        internal abstract void Evento(GridEventIds id, EventArgs e);
        internal virtual bool Activo(GridEventIds id) { return true; }
        protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e) { InitializeLayout?.Invoke(this, e); }
        protected virtual void OnInitializeRow(InitializeRowEventArgs e) { InitializeRow?.Invoke(this, e); }
        readonly HashSet<object> enCurso = new HashSet<object>();
        /// <summary>InitializeRow is not raised again for the same row while its handler runs.</summary>
        internal bool Entrar(object sujeto) { return enCurso.Add(sujeto); }
        internal void Salir(object sujeto) { enCurso.Remove(sujeto); }
        internal void DispararInitializeRow(UltraGridRow r, bool re)
        {
            if (!Activo(GridEventIds.InitializeRow)) return;
            var k = Tuple.Create("InitializeRow", (object)r);
            if (!Entrar(k)) return;
            try { OnInitializeRow(new InitializeRowEventArgs(r, re)); } finally { Salir(k); }
        }
        internal bool DispararCancelableRow(GridEventIds id, UltraGridRow r)
        {
            var e = new CancelableRowEventArgs(r); Evento(id, e); return !e.Cancel;
        }
        internal void DispararRow(GridEventIds id, UltraGridRow r) { Evento(id, new RowEventArgs(r)); }

        // ---- binding ----
        internal IList ListaRaiz;
        static IList Resolver(object ds, string member, out string nombre, out PropertyDescriptor[] accesos)
        {
            nombre = ""; accesos = new PropertyDescriptor[0];
            if (ds == null) return null;
            var bs = ds as BindingSource;
            if (bs != null) { nombre = bs.DataMember; return string.IsNullOrEmpty(member) ? (IList)bs : Resolver(bs.List, member, out nombre, out accesos); }
            var set = ds as DataSet;
            if (set != null)
            {
                if (set.Tables.Count == 0) return null;
                var partes = string.IsNullOrEmpty(member) ? new[] { set.Tables[0].TableName } : member.Split('.');
                var t = set.Tables[partes[0]] ?? set.Tables[0];
                nombre = t.TableName;
                IList l = t.DefaultView;
                if (partes.Length > 1)
                {
                    var acc = new List<PropertyDescriptor>();
                    var props = ((ITypedList)t.DefaultView).GetItemProperties(null);
                    for (int i = 1; i < partes.Length; i++)
                    {
                        var pd = props.Find(partes[i], true);
                        if (pd == null) break;
                        acc.Add(pd);
                        props = ((ITypedList)t.DefaultView).GetItemProperties(acc.ToArray());
                        nombre = partes[i];
                    }
                    accesos = acc.ToArray();
                    // the child list of the first parent row stands for the whole relation
                    return l;
                }
                return l;
            }
            var tabla = ds as DataTable;
            if (tabla != null) { nombre = tabla.TableName; return tabla.DefaultView; }
            var vista = ds as DataView;
            if (vista != null) { nombre = vista.Table == null ? "" : vista.Table.TableName; return vista; }
            var ls = ds as IListSource;
            if (ls != null) return Resolver(ls.GetList(), member, out nombre, out accesos);
            var il = ds as IList;
            if (il != null) { nombre = ds.GetType().Name; return il; }
            var en = ds as IEnumerable;
            if (en != null) { var a = new ArrayList(); foreach (var o in en) a.Add(o); return a; }
            return new ArrayList { ds };
        }

        internal void Enlazar()
        {
            string nombre; PropertyDescriptor[] accesos;
            var lista = Resolver(dataSource, dataMember, out nombre, out accesos);
            if (filas != null) filas.Soltar();
            var anteriores = new List<UltraGridBand>(DisplayLayout.Bands.lista);
            DisplayLayout.Bands.Limpiar();
            FilaActivaInterna = null;
            Seleccion.Rows.lista.Clear();
            Seleccion.Cells.Clear();
            AntesDeEnlazar();
            if (lista == null)
            {
                var b = anteriores.Count > 0 ? anteriores[0] : (DisplayLayout.BandsSerializer.Count > 0 ? DisplayLayout.BandsSerializer[0] : new UltraGridBand("Band 0", -1));
                DisplayLayout.Bands.Agregar(b);
                foreach (UltraGridColumn c in b.Columns) c.Descriptor = null;
                filas = new RowsCollection(this, b, null, null);
                ListaRaiz = null;
                RefrescarVista();
                return;
            }
            ListaRaiz = lista;
            PropertyDescriptorCollection props;
            var tl = lista as ITypedList;
            props = tl != null ? tl.GetItemProperties(accesos.Length == 0 ? null : accesos) : ListBindingHelper.GetListItemProperties(lista);
            var b0 = CrearBanda(nombre, props, null, null, anteriores, accesos, lista, 0);
            if (accesos.Length > 0)
            {
                // DataMember "Tabla.Relacion": the rows are the related rows of every parent row.
                var todas = new ArrayList();
                foreach (var item in lista)
                {
                    object v = item;
                    foreach (var pd in accesos) { v = v == null ? null : pd.GetValue(v); if (v is IList && !(pd == accesos[accesos.Length - 1])) v = ((IList)v).Count > 0 ? ((IList)v)[0] : null; }
                    if (v is IList) foreach (var o in (IList)v) todas.Add(o);
                }
                lista = todas;
            }
            filas = new RowsCollection(this, b0, null, lista);
            if (Activo(GridEventIds.InitializeLayout)) OnInitializeLayout(new InitializeLayoutEventArgs(DisplayLayout));
            DespuesDeEnlazar();
            RefrescarVista();
        }
        internal virtual void AntesDeEnlazar() { }
        internal virtual void CeldaReemplazada(UltraGridCell vieja, UltraGridCell nueva) { }
        internal virtual void DespuesDeEnlazar() { }

        UltraGridBand CrearBanda(string key, PropertyDescriptorCollection props, UltraGridBand padre, PropertyDescriptor relacion,
                                 List<UltraGridBand> anteriores, PropertyDescriptor[] accesos, IList listaRaiz, int profundidad)
        {
            int indice = DisplayLayout.Bands.Count;
            UltraGridBand band = null;
            if (indice < anteriores.Count) band = anteriores[indice];
            if (band == null && indice < DisplayLayout.BandsSerializer.Count) band = DisplayLayout.BandsSerializer[indice];
            if (band == null) band = new UltraGridBand(key, padre == null ? -1 : padre.Index);
            band.Key = key;
            band.Padre = padre; band.Relacion = relacion; band.Propiedades = props;
            band.Hijas.Clear();
            DisplayLayout.Bands.Agregar(band);
            foreach (UltraGridColumn c in band.Columns) c.Descriptor = null;
            var hijas = new List<PropertyDescriptor>();
            var nombres = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyDescriptor pd in props) nombres.Add(pd.Name);
            // columns an earlier binding brought that the new list lacks go away (designer and unbound columns stay)
            band.Columns.lista.RemoveAll(c => c.DeEnlace && !nombres.Contains(c.Key));
            foreach (PropertyDescriptor pd in props)
            {
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) || typeof(IBindingList) == pd.PropertyType) { hijas.Add(pd); continue; }
                var col = Claves.Buscar(band.Columns.lista, pd.Name, x => x.Key);
                if (col == null) { col = new UltraGridColumn(pd.Name) { DeEnlace = true }; band.Columns.Agregar(col); }
                col.Descriptor = pd;
            }
            // Child bands stop here after a fixed four levels of nesting below band 0.
            // Infragistics instead takes the limit on band depth from the layout's MaxBandDepth
            // setting.
            if (profundidad < 4)
            {
                foreach (var pd in hijas)
                {
                    PropertyDescriptorCollection hp = null;
                    var tl = listaRaiz as ITypedList;
                    if (tl != null)
                    {
                        var acc = new List<PropertyDescriptor>(accesos);
                        acc.Add(pd);
                        try { hp = tl.GetItemProperties(acc.ToArray()); } catch { hp = null; }
                        if (hp == null) continue;
                        var hija = CrearBanda(pd.Name, hp, band, pd, anteriores, acc.ToArray(), listaRaiz, profundidad + 1);
                        band.Hijas.Add(hija);
                    }
                    else
                    {
                        var t = ListBindingHelper.GetListItemType(pd.PropertyType);
                        if (t == null || t == typeof(object)) continue;
                        hp = TypeDescriptor.GetProperties(t);
                        var hija = CrearBanda(pd.Name, hp, band, pd, anteriores, accesos, null, profundidad + 1);
                        band.Hijas.Add(hija);
                    }
                }
            }
            return band;
        }

        /// <summary>All rows of a band (every parent's child rows for a child band).</summary>
        internal void Filas(UltraGridBand band, List<UltraGridRow> res)
        {
            Recorrer(Rows, band, res);
        }
        static void Recorrer(RowsCollection rows, UltraGridBand band, List<UltraGridRow> res)
        {
            foreach (UltraGridRow r in rows)
            {
                if (r.Band == band) res.Add(r);
                else foreach (UltraGridChildBand c in r.ChildBands) Recorrer(c.Rows, band, res);
            }
        }

        // ---- active row, selection ----
        internal UltraGridRow FilaActivaInterna;
        internal virtual UltraGridRow ActiveRowBase { get { return FilaActivaInterna; } set { FilaActivaInterna = value; } }
        internal virtual void FilaQuitada() { FilaActivaInterna = null; }
        internal virtual void RaizReconstruida(RowsCollection rows) { }
        internal virtual int IndiceVisible(UltraGridRow r) { return r.Index; }
        internal virtual void Seleccionar(UltraGridRow r, bool sel)
        {
            var l = Seleccion.Rows.lista;
            if (sel == l.Contains(r)) return;
            if (sel) l.Add(r); else l.Remove(r);
            CambioSeleccion();
        }
        internal virtual void LimpiarSeleccion() { if (Seleccion.Rows.lista.Count == 0) return; Seleccion.Rows.lista.Clear(); CambioSeleccion(); }
        internal virtual void CambioSeleccion() { RefrescarVista(); }
        internal virtual void FiltrosCambiaron(UltraGridBand band) { RefrescarVista(); }
        internal virtual void RefrescarVista() { }
        internal virtual UIElement ElementoRaiz() { return new UIElement(this, ClientRectangle); }

        // ---- editing ----
        /// <summary>Writes a cell value with the grid's events (BeforeCellUpdate, AfterCellUpdate, InitializeRow).</summary>
        internal virtual bool CambiarValor(UltraGridCell cell, object value, bool delUsuario)
        {
            if (cell.Row.EsPlantilla)
            {
                var nueva = AgregarFila(cell.Row.Band);
                if (nueva == null) return false;
                var vieja = cell;
                cell = nueva.Cells[cell.Column];
                CeldaReemplazada(vieja, cell);
            }
            object conv = cell.Column.Convertir(value);
            // as in the real grid: the value the cell already holds raises nothing; any other raises the events,
            // also when set from inside a handler of the same cell's update
            var actual = cell.Value;
            if (Valores.Iguales(conv, actual) && !(conv is string && actual is string && (string)conv != (string)actual)) return true;
            var be = new BeforeCellUpdateEventArgs(cell, conv);
            Evento(GridEventIds.BeforeCellUpdate, be);
            if (be.Cancel) return false;
            var row = cell.Row;
            var anterior = actual;
            cell.Escribir(value);
            if (row.Originales == null) row.Originales = new Dictionary<UltraGridColumn, object>();
            if (!row.Originales.ContainsKey(cell.Column)) row.Originales[cell.Column] = anterior;
            Pendientes.Add(row);
            // a combo used as the column's editor shows the row of the value just chosen
            var combo = cell.Column.EditorComponent as UltraCombo;
            if (combo != null) combo.MostrarValor(cell.Value);
            Evento(GridEventIds.AfterCellUpdate, new CellEventArgs(cell));
            DispararInitializeRow(row, true);
            RefrescarVista();
            return true;
        }
        internal readonly HashSet<UltraGridRow> Pendientes = new HashSet<UltraGridRow>();

        /// <summary>Commits a row's changes: BeforeRowUpdate (cancelable), the list's EndEdit, AfterRowUpdate.</summary>
        internal bool ConfirmarFila(UltraGridRow row)
        {
            var drv = row.ListObject as DataRowView;
            bool nueva = drv != null && drv.IsNew;
            if (!row.DataChanged && !nueva) return true;
            if (!DispararCancelableRow(GridEventIds.BeforeRowUpdate, row)) return false;
            if (nueva) drv.EndEdit();
            else if (drv == null && row.ListObject is IEditableObject) ((IEditableObject)row.ListObject).EndEdit();
            row.Originales = null;
            Pendientes.Remove(row);
            DispararRow(GridEventIds.AfterRowUpdate, row);
            DispararRow(GridEventIds.RowUpdated, row);
            return true;
        }

        /// <summary>Adds a new item to the list the band shows and makes its row active.</summary>
        internal UltraGridRow AgregarFila(UltraGridBand band)
        {
            RowsCollection rows;
            UltraGridRow padre = null;
            if (band.Padre == null) rows = Rows;
            else
            {
                padre = FilaActivaInterna;
                while (padre != null && padre.Band != band.Padre) padre = padre.ParentRow;
                if (padre == null) throw new InvalidOperationException("No hay fila activa en la banda padre");
                rows = padre.ChildBands[band].Rows;
            }
            var bi = new BeforeRowInsertEventArgs(band, padre);
            Evento(GridEventIds.BeforeRowInsert, bi);
            if (bi.Cancel) return null;
            if (FilaActivaInterna != null && !ConfirmarFila(FilaActivaInterna)) return null;
            object item;
            var bl = rows.Lista as IBindingList;
            if (bl != null && bl.AllowNew) item = bl.AddNew();
            else if (rows.Lista != null && !rows.Lista.IsFixedSize)
            {
                var t = ListBindingHelper.GetListItemType(rows.Lista);
                item = Activator.CreateInstance(t);
                rows.Lista.Add(item);
            }
            else throw new InvalidOperationException("La lista enlazada no admite filas nuevas");
            rows.Marcar();
            var row = rows.FilaDe(item);
            if (row == null) return null;
            foreach (UltraGridColumn c in band.Columns)
                if (c.DefaultCellValue != null && c.IsBound) row.Cells[c].Escribir(c.DefaultCellValue);
            DispararRow(GridEventIds.AfterRowInsert, row);
            ActiveRowBase = row;
            RefrescarVista();
            return row;
        }

        /// <summary>Deletes rows from their lists after BeforeRowsDeleted (and the prompt when asked).</summary>
        internal bool BorrarFilas(UltraGridRow[] rows, bool prompt)
        {
            if (rows.Length == 0) return false;
            var e = new BeforeRowsDeletedEventArgs(rows, prompt);
            Evento(GridEventIds.BeforeRowsDeleted, e);
            if (e.Cancel) return false;
            if (e.DisplayPromptMsg &&
                MessageBox.Show("Se eliminará(n) " + rows.Length + " fila(s). ¿Desea continuar?", "Eliminar filas",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            foreach (var r in rows)
            {
                Seleccion.Rows.lista.Remove(r);
                Pendientes.Remove(r);
                if (FilaActivaInterna == r) FilaActivaInterna = null;
                var drv = r.ListObject as DataRowView;
                if (drv != null) { if (drv.IsNew) drv.CancelEdit(); else drv.Delete(); }
                else if (r.ParentCollection.Lista != null && r.ListObject != null) r.ParentCollection.Lista.Remove(r.ListObject);
                r.Eliminada = true;
                r.ParentCollection.Marcar();
            }
            Evento(GridEventIds.AfterRowsDeleted, EventArgs.Empty);
            RefrescarVista();
            return true;
        }

        /// <summary>Commits the active row and every row with pending changes.</summary>
        public virtual void UpdateData()
        {
            if (FilaActivaInterna != null) ConfirmarFila(FilaActivaInterna);
            foreach (var r in new List<UltraGridRow>(Pendientes)) if (!r.Eliminada) ConfirmarFila(r); else Pendientes.Remove(r);
        }
        /// <summary>
        /// ResetDisplayLayout has an empty body in this stub. In Infragistics it resets the
        /// DisplayLayout's settings to their defaults.
        /// </summary>
        public void ResetDisplayLayout() { }
    }
}
