using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>
    /// Entorno de las pruebas: la base galnelin_test (creada desde db/ por tests/run), el usuario de los datos de
    /// referencia, un hilo de interfaz unico para los formularios y la respuesta automatica a los cuadros modales.
    /// </summary>
    public static class Entorno
    {
        /// <summary>La cadena de tests/App.config, con la base que tests/run creo (GALNELIN_BD).</summary>
        public static readonly string Cadena = ConfigurationManager.ConnectionStrings["galnelin"].ConnectionString
            .Replace("galnelin_test", Environment.GetEnvironmentVariable("GALNELIN_BD") ?? "galnelin_test");
        public static readonly string Sucursal = ConfigurationManager.AppSettings["sucursal"];
        public static readonly string Usuario = ConfigurationManager.AppSettings["codigo_empleado"];

        static readonly BlockingCollection<Action> cola = new BlockingCollection<Action>();
        static readonly Thread hilo;

        internal static Thread HiloInterfaz { get { return hilo; } }

        static Entorno()
        {
            hilo = new Thread(() => { foreach (Action a in cola.GetConsumingEnumerable()) a(); });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
        }

        static PgSqlConnection compartida;

        /// <summary>
        /// La conexion de las pruebas, abierta como la abre el arranque del programa; una sola para toda la corrida
        /// (como la del programa), sin transaccion pendiente de una prueba anterior.
        /// </summary>
        public static PgSqlConnection Conexion()
        {
            if (compartida == null || compartida.State != System.Data.ConnectionState.Open)
                compartida = Galnelin.Core.ConnectionPool.InstanceOf(Cadena).Open();
            try { compartida.Rollback(); } catch (Exception) { }
            return compartida;
        }

        /// <summary>El usuario de App.config, como lo busca el arranque.</summary>
        public static UsersLogin Login(PgSqlConnection conexion, string empleado = null)
        {
            UsersLogin login = new UsersLogin(ref conexion);
            login.BuscarPass(empleado ?? Usuario);
            return login;
        }

        /// <summary>Ejecuta la accion en el hilo de interfaz y devuelve su resultado (o relanza su excepcion).</summary>
        public static T UI<T>(Func<T> accion)
        {
            T resultado = default(T);
            Exception error = null;
            using (ManualResetEventSlim listo = new ManualResetEventSlim())
            {
                cola.Add(() =>
                {
                    Dialogos.Activar();
                    try { resultado = accion(); }
                    catch (Exception e) { error = e; }
                    finally { listo.Set(); }
                });
                listo.Wait();
            }
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(
                    error is TargetInvocationException && error.InnerException != null ? error.InnerException : error).Throw();
            return resultado;
        }

        public static void UI(Action accion)
        {
            UI<object>(() => { accion(); return null; });
        }

        /// <summary>Muestra la forma como la abre el menu, sin los mensajes de una prueba anterior.</summary>
        public static T Abrir<T>(T forma) where T : Form
        {
            Dialogos.Limpiar();
            forma.Show();
            return forma;
        }

        /// <summary>
        /// Crea la forma, la muestra y corre la prueba en el hilo de interfaz; despues cierra la forma y lo que la prueba
        /// dejo abierto (visores de reportes, dialogos).
        /// </summary>
        public static void ConForma<T>(Func<PgSqlConnection, T> crear, Action<PgSqlConnection, T> prueba) where T : Form
        {
            UI(() =>
            {
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                T f = crear(cx);
                try
                {
                    f.Show();
                    prueba(cx, f);
                }
                finally
                {
                    foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(x => x != f && !(x is frmPrincipal)).ToList())
                        abierta.Dispose();
                    f.Dispose();
                }
            });
        }

        public static T C<T>(object forma, string nombre) => Campo<T>(forma, nombre);

        /// <summary>Corre el manejador de un evento sin argumentos (un clic) de la forma.</summary>
        public static void H(object forma, string manejador) => Invocar(forma, manejador, forma, EventArgs.Empty);

        public static object Valor(string sql, params object[] valores) => Escalar(Conexion(), sql, valores);

        public static int Numero(PgSqlConnection cx, string sql, params object[] valores) => Convert.ToInt32(Escalar(cx, sql, valores));

        /// <summary>Campo (control) privado de un formulario por nombre.</summary>
        public static T Campo<T>(object objeto, string nombre)
        {
            for (Type t = objeto.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(objeto);
            }
            throw new MissingFieldException(objeto.GetType().Name, nombre);
        }

        /// <summary>Llama un metodo (manejador) privado como lo haria su evento.</summary>
        public static object Invocar(object objeto, string metodo, params object[] argumentos)
        {
            for (Type t = objeto.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length == argumentos.Length);
                if (m != null)
                {
                    try { return m.Invoke(m.IsStatic ? null : objeto, argumentos); }
                    catch (TargetInvocationException e)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        throw;
                    }
                }
            }
            throw new MissingMethodException(objeto.GetType().Name, metodo);
        }

        /// <summary>Teclea el texto en el editor de la celda, como una persona que entra a la celda y escribe.</summary>
        public static void Teclear(Infragistics.Win.UltraWinGrid.UltraGrid grid, Infragistics.Win.UltraWinGrid.UltraGridCell celda, string texto)
        {
            grid.ActiveCell = celda;
            grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            grid.VistaInterna.EditingControl.Text = texto;
        }

        /// <summary>Hace clic en la casilla de la celda con el raton, como le llega al DataGridView de la rejilla.</summary>
        public static void Clic(Infragistics.Win.UltraWinGrid.UltraGrid grid, Infragistics.Win.UltraWinGrid.UltraGridCell celda)
        {
            // como la persona, primero abre la pestana de la rejilla
            for (Control p = grid.Parent; p != null; p = p.Parent)
                if (p is Infragistics.Win.UltraWinTabControl.UltraTabPageControl && p.Parent is Infragistics.Win.UltraWinTabControl.UltraTabControl)
                    ((Infragistics.Win.UltraWinTabControl.UltraTabControl)p.Parent).SelectedTab = ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)p).Tab;
            DataGridView vista = grid.VistaInterna;
            Application.DoEvents();   // la rejilla termina de dibujarse antes del clic
            Esperar(() => vista.Columns.Contains(celda.Column.Key) && vista.RowCount > celda.Row.VisibleIndex);
            System.Drawing.Rectangle r = vista.GetCellDisplayRectangle(vista.Columns[celda.Column.Key].Index, celda.Row.VisibleIndex, false);
            MouseEventArgs raton = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (string paso in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" }) Invocar(vista, paso, raton);
        }

        /// <summary>Procesa mensajes pendientes (trabajos en segundo plano, temporizadores) hasta que se cumpla la condicion.</summary>
        public static bool Esperar(Func<bool> condicion, int milisegundos = 10000)
        {
            DateTime limite = DateTime.Now.AddMilliseconds(milisegundos);
            while (!condicion())
            {
                if (DateTime.Now > limite) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Valor de una consulta sobre la base de pruebas (con parametros :p0, :p1, ...).</summary>
        public static object Escalar(PgSqlConnection conexion, string sql, params object[] valores)
        {
            using (PgSqlCommand cmd = new PgSqlCommand(sql, conexion))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, valores[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Responde los cuadros modales que abre el codigo mientras corre una prueba, como lo haria una persona, y guarda
    /// su texto. Los MessageBox se contestan con la respuesta en cola o con su primer boton; un formulario modal se
    /// pasa a la accion registrada para su tipo, o se cierra con Cancel.
    /// </summary>
    public static class Dialogos
    {
        public static readonly List<string> Mensajes = new List<string>();
        static readonly Queue<DialogResult> respuestas = new Queue<DialogResult>();
        static readonly Dictionary<Type, Action<Form>> acciones = new Dictionary<Type, Action<Form>>();
        static readonly HashSet<Form> atendidos = new HashSet<Form>();
        static System.Windows.Forms.Timer temporizador;

        /// <summary>Olvida mensajes, respuestas y acciones de la prueba anterior.</summary>
        public static void Limpiar()
        {
            lock (Mensajes) Mensajes.Clear();
            respuestas.Clear();
            acciones.Clear();
        }

        public static void Responder(params DialogResult[] resultado)
        {
            foreach (DialogResult r in resultado) respuestas.Enqueue(r);
        }

        /// <summary>Cuando aparezca modal un formulario de tipo T, corre la accion (que debe cerrarlo).</summary>
        public static void Al<T>(Action<T> accion) where T : Form
        {
            acciones[typeof(T)] = f => accion((T)f);
        }

        public static string Texto
        {
            get { lock (Mensajes) return string.Join("\n", Mensajes); }
        }

        internal static void Activar()
        {
            if (temporizador != null) return;
            temporizador = new System.Windows.Forms.Timer { Interval = 50 };
            temporizador.Tick += (s, e) => Revisar();
            temporizador.Start();
            otrosHilos = new System.Threading.Timer(s => RevisarOtrosHilos(), null, 200, 200);
        }

        static System.Threading.Timer otrosHilos;
        static readonly HashSet<Form> atendidosOtrosHilos = new HashSet<Form>();

        /// <summary>
        /// Un cuadro que abre un trabajo en segundo plano corre en el hilo de ese trabajo, donde el temporizador de la
        /// interfaz no llega: se contesta con su primer boton en su propio hilo, para que no quede abierto.
        /// </summary>
        static void RevisarOtrosHilos()
        {
            List<Form> abiertas;
            try { abiertas = Application.OpenForms.Cast<Form>().ToList(); }
            catch (InvalidOperationException) { return; }
            foreach (Form f in abiertas)
            {
                if (!f.Modal || !f.Visible || !f.IsHandleCreated) continue;
                lock (atendidosOtrosHilos)
                    if (!atendidosOtrosHilos.Add(f)) continue;
                f.BeginInvoke((Action)(() =>
                {
                    if (Thread.CurrentThread == Entorno.HiloInterfaz) return;
                    FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    lock (Mensajes) Mensajes.Add(texto != null ? texto.GetValue(f) as string : f.GetType().Name);
                    f.DialogResult = texto != null ? PrimerBoton(f) : DialogResult.Cancel;
                }));
            }
        }

        static void Revisar()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || atendidos.Contains(f)) continue;
                atendidos.Add(f);
                FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (texto != null)
                {
                    lock (Mensajes) Mensajes.Add(texto.GetValue(f) as string);
                    f.DialogResult = respuestas.Count > 0 ? respuestas.Dequeue() : PrimerBoton(f);
                    continue;
                }
                lock (Mensajes) Mensajes.Add(f.GetType().Name);
                Action<Form> accion;
                if (acciones.TryGetValue(f.GetType(), out accion)) accion(f);
                else f.DialogResult = DialogResult.Cancel;
            }
        }

        static DialogResult PrimerBoton(Form cuadro)
        {
            FieldInfo botones = cuadro.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic);
            switch (botones == null ? MessageBoxButtons.OK : (MessageBoxButtons)botones.GetValue(cuadro))
            {
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.YesNoCancel: return DialogResult.Yes;
                case MessageBoxButtons.RetryCancel: return DialogResult.Retry;
                case MessageBoxButtons.AbortRetryIgnore: return DialogResult.Ignore;
                default: return DialogResult.OK;
            }
        }
    }
}
