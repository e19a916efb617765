/*
 * Holds one employee record of planilla.empleados in private fields and moves it between the
 * database and callers. A record is either read by CargarDatosEmpleado, which copies one row
 * column by column into the fields, or filled from form values by LlenarMiembrosEmpleados, which
 * also records whether the later save should insert or update. SalvarDatos then binds the fields,
 * through the read-only properties, as parameters of a stored-procedure call followed by an update
 * of the hour columns. Habilitar and Inhabilitar flip the disabled flag of the stored row. Every
 * command runs on the single PgSqlConnection handed to the constructor, and no method opens,
 * closes or wraps it in a transaction.
 */
using System;
using System.Linq;
using System.Text;
using Devart.Data.PostgreSql;
using System.Data;

namespace Galnelin.CuentasxCobrar.Clases
{
    /// <summary>
    /// An instance is stateful and meant to be reused. Loading a row, filling members and saving
    /// all read and write the same fields, so a load that finds nothing leaves values from earlier
    /// calls in place.
    /// </summary>
    public class Empleado
    {
        /// <summary>
        /// Shared by every command built in this class. It is stored as given and never opened or
        /// closed here, so the caller keeps ownership of its state and lifetime.
        /// </summary>
        private PgSqlConnection psConnection;

        //Datos Generales
        private bool bRecuperado;
        /// <summary>
        /// These fields mirror columns of planilla.empleados. Fields prefixed t hold times as text,
        /// because the loader reads them as strings and LlenarMiembrosEmpleados stores the ToString
        /// of whatever object the form supplies.
        /// </summary>
        private String sCodigoEmpleado;
        private String sPrimerNombre;
        private String sSegundoNombre;
        private String sPrimerApellido;
        private String sSegundoApellido;
        private String sDireccion;
        private String sTelefono;
        private String sCelular;
        private String tHoraEntrada;
        private String sCodigoJefe;
        private String sTipoPago;
        private Boolean bInhabilitado;
        private DateTime fFechaIngreso;
        private String sSucursal;
        private String sCodigoJornada;
        private Int32 iDiadescanso;
        private String sPuesto;
        private Int32 iNivelAutorizacion;
        private String sClave;
        private String tHoraSalida;
        /// <summary>
        /// Loaded from column tiempopago but saved through the parameter named modopago.
        /// </summary>
        private String sModoPago;
        private String tInicioAlmuerzo;
        private String tFinAlmuerzo;
        private String sPais;
        private String sDepartamento;
        private Decimal iHorasOrdinarias;
        private Decimal iHorasExtraordinarias;
        private String tHoraEntradaSabado;
        private String tHoraSalidaSabado;
        private Decimal iHorasOrdinariasSabado;
        private Decimal iHorasExtrasSabado;
        private String tHoraInicioAlmuerzoSabado;
        private String tHoraFinAlmuerzoSabado;
        private Int32 iToleranciaRegresoAlmuerzoTemprano;
        private String sNumeroIdentidad;
        private DateTime fFechaNacimiento;
        private String sSexo;
        private String sCodigoPublico;
        /// <summary>
        /// Never read from the database. It is built from the employee code after a successful
        /// load, and LlenarMiembrosEmpleados leaves it untouched.
        /// </summary>
        private String sFoto;


        /// <summary>
        /// Selects the branch of SalvarDatos. It stays 0 (the default) until
        /// LlenarMiembrosEmpleados runs, and 0 makes the save throw; values other than 0, 1 and 2
        /// match no branch.
        /// </summary>
        private Int32 iOperacionSql;
        /// <summary>
        /// Set to true only when LlenarMiembrosEmpleados assigned every value without throwing.
        /// Nothing here sets it back to false, so it stays true across later calls, including a
        /// later fill that throws partway.
        /// </summary>
        private Boolean bListoParaDarleCommit;


        /// <summary>
        /// Only stores the connection. All fields keep their defaults (false flags, null strings,
        /// zero numbers, operation 0) until a load or fill runs.
        /// </summary>
        public Empleado(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }


        //para identificar operacion de guardado 1. Insertar 2. Actualizar


        #region Guardar Empleado
        public void CargarDatosEmpleado(String pCodigoEmpleado,String pSucursal)
        {
            // Columns are listed in a fixed order because the reads below address them by ordinal
            // 0 to 37; adding, removing or reordering a name here shifts every later index. The
            // row is looked up by codigoempleado through a bound parameter, so the code text is
            // never spliced into the SQL.
            PgSqlCommand psCarga = new PgSqlCommand ("select codigoempleado, " +
                                                                                    "primernombre," +
			                                                                         "segundonombre," +
			                                                                         "primerapellido," +
		                                                                             "segundoapellido," +
		                                                                             "direccion," +
				                                                                     "telefono," +
				                                                                     "celular," +
				                                                                     "horaentrada," +
			                                                                         "codigojefe," +
			                                                                         "tipopago," +
				                                                                     "inhabilitado," +
			                                                                         "fechaingreso," +
			                                                                         "sucursal," +
				                                                                     "codigojornada," +
			                                                                         "diadescanso," +
			                                                                         "puesto," +
				                                                                     "nivelautorizacion," +
		                                                                             "clave," +
					                                                                 "horasalida," +
			                                                                         "tiempopago," +
			                                                                         "inicioalmuerzo," +
		                                                                             "finalmuerzo," +
			                                                                         "pais," +
					                                                                 "departamento," +
			                                                                         "codigopublico," +
			                                                                         "horasord," +
				                                                                     "horasextord," +
			                                                                         "horaentradasabado," +
		                                                                             "horasalidasabado," +
		                                                                             "horaordsabado," +
			                                                                         "horasextsabado," +
		                                                                             "horainiciobreaksabado," +
		                                                                             "horafinbreaksabado," +
			                                                                         "toleranciaregresoalmuerzotemprano," +
			                                                                         "identidad," +
					                                                                 "fechanacimiento," +
		                                                                             "sexo " +
					                                                                 "from planilla.empleados\t" +
		                                                                             "where codigoempleado = :codigoempleado", psConnection);

            psCarga.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = pCodigoEmpleado;

            // The reader holds the shared connection from here until Close at the end of the
            // method.
            PgSqlDataReader psDatos = psCarga.ExecuteReader();
            // Only the first row is read; if several rows shared the code, the rest are ignored.
            if (psDatos.Read())
            {
                bRecuperado = true;

                // Typed getters such as GetString, GetInt32, GetBoolean and GetDateTime throw on a
                // NULL column. Every column read this way must therefore be non-null for the load
                // to finish.
                sCodigoEmpleado = psDatos.GetString(0);
                sPrimerNombre=psDatos.GetString(1);
                sSegundoNombre=psDatos.GetString(2);
                sPrimerApellido=psDatos.GetString(3);
                sSegundoApellido=psDatos.GetString(4);
                sDireccion=psDatos.GetString(5);
                sTelefono=psDatos.GetString(6);
                sCelular=psDatos.GetString(7);
                tHoraEntrada=psDatos.GetString(8);
                // The boss code, payment type and column 20 are trimmed. The other text columns
                // are kept exactly as stored, padding included.
                sCodigoJefe=psDatos.GetString(9).Trim();
                sTipoPago=psDatos.GetString(10).Trim();
                bInhabilitado=psDatos.GetBoolean(11);
                fFechaIngreso=psDatos.GetDateTime(12);
                sSucursal=psDatos.GetString(13);
                sCodigoJornada=psDatos.GetString(14);
                iDiadescanso=psDatos.GetInt32(15);
                sPuesto = psDatos.GetString(16);
                iNivelAutorizacion = psDatos.GetInt32(17);
                sClave = psDatos.GetString(18);
                tHoraSalida=psDatos.GetString(19);
                // Column 20 is tiempopago, and it ends up in the field exposed as Modopago.
                sModoPago=psDatos.GetString(20).Trim();
                // GetValue().ToString() tolerates NULL: DBNull renders as an empty string, so a
                // missing lunch time loads as empty text instead of throwing. A present value
                // becomes whatever text its .NET type produces.
                tInicioAlmuerzo=psDatos.GetValue(21).ToString();
                tFinAlmuerzo=psDatos.GetValue(22).ToString();
                sPais=psDatos.GetString(23);
                sDepartamento=psDatos.GetString(24);
                sCodigoPublico=psDatos.GetString(25);
                // Hour totals are read as Decimal. They are the same four columns that SalvarDatos
                // writes with its separate UPDATE.
                iHorasOrdinarias=psDatos.GetDecimal(26);
                iHorasExtraordinarias = psDatos.GetDecimal(27);
                tHoraEntradaSabado=psDatos.GetString(28);
                tHoraSalidaSabado=psDatos.GetString(29);
                iHorasOrdinariasSabado = psDatos.GetDecimal(30);
                iHorasExtrasSabado = psDatos.GetDecimal(31);
                // Saturday break times use the same NULL-tolerant read as the weekday lunch times.
                // The Saturday entry and exit times above use GetString and so must be non-null.
                tHoraInicioAlmuerzoSabado=psDatos.GetValue(32).ToString();
                tHoraFinAlmuerzoSabado=psDatos.GetValue(33).ToString();
                iToleranciaRegresoAlmuerzoTemprano=psDatos.GetInt32(34);
                sNumeroIdentidad=psDatos.GetString(35);
                fFechaNacimiento=psDatos.GetDateTime(36);
                sSexo = psDatos.GetString(37);
                // The photo path is derived, not stored. For example, a code of " E01 " gives
                // z:\E01.jpg. Trim applies only to the path; sCodigoEmpleado keeps the code as
                // read.
                sFoto = @"z:\" + sCodigoEmpleado.Trim() + ".jpg";

            }
            else
            {
                // Only the flag changes. Every other field keeps whatever an earlier load or fill
                // put there, so callers must test Recuperado before trusting the properties.
                bRecuperado = false;
            }
            // Closing the reader frees the shared connection for the next command.
            psDatos.Close();

        }

        /// <summary>
        /// Uses the same query and ordinal mapping as the two-argument overload. The two must be
        /// changed together when a column is added or moved.
        /// </summary>
        public void CargarDatosEmpleado(String pCodigoEmpleado)
        {
            PgSqlCommand psCarga = new PgSqlCommand ("select codigoempleado, " +
                                                                                    "primernombre," +
			                                                                         "segundonombre," +
			                                                                         "primerapellido," +
		                                                                             "segundoapellido," +
		                                                                             "direccion," +
				                                                                     "telefono," +
				                                                                     "celular," +
				                                                                     "horaentrada," +
			                                                                         "codigojefe," +
			                                                                         "tipopago," +
				                                                                     "inhabilitado," +
			                                                                         "fechaingreso," +
			                                                                         "sucursal," +
				                                                                     "codigojornada," +
			                                                                         "diadescanso," +
			                                                                         "puesto," +
				                                                                     "nivelautorizacion," +
		                                                                             "clave," +
					                                                                 "horasalida," +
			                                                                         "tiempopago," +
			                                                                         "inicioalmuerzo," +
		                                                                             "finalmuerzo," +
			                                                                         "pais," +
					                                                                 "departamento," +
			                                                                         "codigopublico," +
			                                                                         "horasord," +
				                                                                     "horasextord," +
			                                                                         "horaentradasabado," +
		                                                                             "horasalidasabado," +
		                                                                             "horaordsabado," +
			                                                                         "horasextsabado," +
		                                                                             "horainiciobreaksabado," +
		                                                                             "horafinbreaksabado," +
			                                                                         "toleranciaregresoalmuerzotemprano," +
			                                                                         "identidad," +
					                                                                 "fechanacimiento," +
		                                                                             "sexo " +
					                                                                 "from planilla.empleados\t" +
		                                                                             "where codigoempleado = :codigoempleado", psConnection);

            psCarga.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = pCodigoEmpleado;

            PgSqlDataReader psDatos = psCarga.ExecuteReader();
            // A match fills all fields exactly as the other overload does, including trimming and
            // the derived photo path.
            if (psDatos.Read())
            {
                bRecuperado = true;

                sCodigoEmpleado = psDatos.GetString(0);
                sPrimerNombre = psDatos.GetString(1);
                sSegundoNombre = psDatos.GetString(2);
                sPrimerApellido = psDatos.GetString(3);
                sSegundoApellido = psDatos.GetString(4);
                sDireccion = psDatos.GetString(5);
                sTelefono = psDatos.GetString(6);
                sCelular = psDatos.GetString(7);
                tHoraEntrada = psDatos.GetString(8);
                sCodigoJefe = psDatos.GetString(9).Trim();
                sTipoPago = psDatos.GetString(10).Trim();
                bInhabilitado = psDatos.GetBoolean(11);
                fFechaIngreso = psDatos.GetDateTime(12);
                sSucursal = psDatos.GetString(13);
                sCodigoJornada = psDatos.GetString(14);
                iDiadescanso = psDatos.GetInt32(15);
                sPuesto = psDatos.GetString(16);
                iNivelAutorizacion = psDatos.GetInt32(17);
                sClave = psDatos.GetString(18);
                tHoraSalida = psDatos.GetString(19);
                sModoPago = psDatos.GetString(20).Trim();
                tInicioAlmuerzo = psDatos.GetValue(21).ToString();
                tFinAlmuerzo = psDatos.GetValue(22).ToString();
                sPais = psDatos.GetString(23);
                sDepartamento = psDatos.GetString(24);
                sCodigoPublico = psDatos.GetString(25);
                iHorasOrdinarias = psDatos.GetDecimal(26);
                iHorasExtraordinarias = psDatos.GetDecimal(27);
                tHoraEntradaSabado = psDatos.GetString(28);
                tHoraSalidaSabado = psDatos.GetString(29);
                iHorasOrdinariasSabado = psDatos.GetDecimal(30);
                iHorasExtrasSabado = psDatos.GetDecimal(31);
                tHoraInicioAlmuerzoSabado = psDatos.GetValue(32).ToString();
                tHoraFinAlmuerzoSabado = psDatos.GetValue(33).ToString();
                iToleranciaRegresoAlmuerzoTemprano = psDatos.GetInt32(34);
                sNumeroIdentidad = psDatos.GetString(35);
                fFechaNacimiento = psDatos.GetDateTime(36);
                sSexo = psDatos.GetString(37);
                // Same derivation as the other overload: the trimmed code is wrapped in the fixed
                // drive prefix and the .jpg suffix.
                sFoto = @"z:\" + sCodigoEmpleado.Trim() + ".jpg";

            }
            else
            {
                // A miss here also leaves earlier field values in place.
                bRecuperado = false;
            }
            psDatos.Close();

        }


        /// <summary>
        /// Copies form values into the fields without touching the database. Object parameters are
        /// converted with ToString, so selections and time values arrive as their text form. It
        /// does not set the disabled flag, the early-return tolerance or the photo path, so those
        /// keep the values of any earlier load.
        /// </summary>
        public void LlenarMiembrosEmpleados(
                                                        String pCodigoEmpleado,
                                                        String pPrimerNombre,
                                                        String pSegundoNombre,
                                                        String pPrimerApellido,
                                                        String pSegundoApellido,
                                                        String pDireccion,
                                                        String pNumeroIdentidad,
                                                        Object pOpcionSexo,
                                                        DateTime pFechaNacimiento,
                                                        String pTelefono,
                                                        String pCelular,
                                                        String pPuesto,
                                                        Object pPais,
                                                        Object pDepartamento,
                                                        Object pJornada,
                                                        Int32 pDiaDescanso,
                                                        Object pModoPago,
                                                        Object pTipoPago,
                                                        Object pHoraEntrada,
                                                        Object pHoraInicioAlmuerzo,
                                                        Object pHoraFinAlmuerzo,
                                                        Object pHoraSalida,
                                                        Object pHoraEntradaSabado,
                                                        Object pHoraInicioAlmuerzoSabado,
                                                        Object pHoraFinAlmuerzoSabado,
                                                        Object pHoraSalidaSabado,
                                                        Int32 pNivelAutorizacion,
                                                        Object pJefe,
                                                        String pCodigoPublico,
                                                        DateTime pFechaIngreso,
                                                        Int32 pOperacionSql,
                                                        String pSucursal,
                                                        Object pHorasOrdinarias,
                                                        Object pHorasExtraOrdinarias,
                                                        Object pHorasOrdinariasSabado,
                                                        Object pHorasExtrasOrdinariasSabados,
                                                        String pClave
                                                            )
        {
            // msgError names the field being assigned and is updated before each step. When a step
            // throws, the catch can then say which input failed.
            string msgError = "";
            try
            {
                msgError = "Codigo de Empleado";
                // A null string argument makes ToString throw NullReferenceException here. That
                // surfaces as the wrapped error naming this field.
                sCodigoEmpleado = pCodigoEmpleado.ToString();
                msgError = "Primer Nombre";
                sPrimerNombre = pPrimerNombre.ToString();
                msgError = "Segundo Nombre";
                sSegundoNombre = pSegundoNombre.ToString();
                msgError = "Primer Apellido";
                sPrimerApellido = pPrimerApellido.ToString();
                msgError = "Segundo Apellido";
                sSegundoApellido = pSegundoApellido.ToString();
                msgError = "Direccion";
                sDireccion = pDireccion.ToString();
                msgError = "Numero de Identidad";
                sNumeroIdentidad = pNumeroIdentidad.ToString();
                msgError = "Sexo";
                // Selections such as sex, country, department, shift, payment mode and boss are
                // stored as their ToString text. A null selection throws and is reported with its
                // label.
                sSexo = pOpcionSexo.ToString();
                msgError = "Fecha de Nacimiento";
                fFechaNacimiento = pFechaNacimiento;
                msgError = "Telefono";
                sTelefono = pTelefono.ToString();
                msgError = "Celular";
                sCelular = pCelular.ToString();
                msgError = "Puesto";
                sPuesto = pPuesto.ToString();
                msgError = "Pais";
                sPais = pPais.ToString();
                msgError = "Departamento";
                sDepartamento = pDepartamento.ToString();
                msgError = "Jornada";
                sCodigoJornada = pJornada.ToString();
                msgError = "Dia de Descanso";
                // Value types such as the rest day and dates are copied directly and cannot fail.
                iDiadescanso = pDiaDescanso;
                msgError = "Modo de Pago";
                sModoPago = pModoPago.ToString();
                msgError = "Tipo de Pago";
                sTipoPago = pTipoPago.ToString();
                msgError = "Hora de Inicio de Labores de Lunes a Viernes";
                // Times are stored as the text ToString renders for the supplied object.
                // SalvarDatos binds this text unchanged.
                tHoraEntrada = pHoraEntrada.ToString();
                msgError = "Hora de Inicio de  Almuerzo de Lunes a Viernes";
                tInicioAlmuerzo = pHoraInicioAlmuerzo.ToString();
                msgError = "Hora de Fin de Almuerzo de Lunes a Viernes";
                tFinAlmuerzo = pHoraFinAlmuerzo.ToString();
                msgError = "Hora de Salida de Lunes a Viernes";
                tHoraSalida = pHoraSalida.ToString();
                msgError = "Hora de Entrada Sabado";
                tHoraEntradaSabado = pHoraEntradaSabado.ToString();
                msgError = "Hora de Inicio Almuerzo Sabado";
                tHoraInicioAlmuerzoSabado = pHoraInicioAlmuerzoSabado.ToString();
                msgError = "Hora de Fin Almuerzo Sabado";
                tHoraFinAlmuerzoSabado = pHoraFinAlmuerzoSabado.ToString();
                msgError = "Hora de Salida Sabado";
                tHoraSalidaSabado = pHoraSalidaSabado.ToString();
                msgError = "Nivel de Autorizacion";
                iNivelAutorizacion = pNivelAutorizacion;
                msgError = "Codigo de Jefe";
                sCodigoJefe = pJefe.ToString();
                msgError = "Codigo Publico";
                sCodigoPublico = pCodigoPublico.ToString();
                msgError = "Fecha de Ingreso";
                fFechaIngreso = pFechaIngreso;
                msgError = "Operacion Sql";
                // Stores the operation code that SalvarDatos switches on. Any integer is accepted
                // here.
                iOperacionSql = pOperacionSql;
                msgError = "Sucursal";
                sSucursal = pSucursal.ToString();
                msgError = "Horas Ordinarias Diarias";
                // Convert.ToDecimal returns 0 for a null argument and parses strings with the
                // current culture's number format. A non-numeric string throws FormatException,
                // which is reported under this field's label.
                iHorasOrdinarias = Convert.ToDecimal(pHorasOrdinarias);
                msgError = "Horas ExtraOrdinarias Diarias";
                iHorasExtraordinarias = Convert.ToDecimal(pHorasExtraOrdinarias);
                msgError = "Horas Ordinarias Sabados";
                iHorasOrdinariasSabado = Convert.ToDecimal(pHorasOrdinariasSabado);
                msgError = "Clave";
                // The key is trimmed before storage, so leading or trailing spaces from the form
                // are never saved.
                sClave = pClave.ToString().Trim();
                msgError = "Horas ExtraOrdianria Sabados";
                iHorasExtrasSabado = Convert.ToDecimal(pHorasExtrasOrdinariasSabados);

                // Reached only when every assignment above succeeded. This flag is what
                // SalvarDatos checks first.
                bListoParaDarleCommit = true;
            }
            catch (Exception ex)
            {
                // The new exception carries only text: the field label, the original message and
                // its stack trace joined into one message. Callers see which input failed, but not
                // the original exception object or its type.
                throw new Exception("Se ha encontrado un error en  ==> " + msgError + " " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes the filled fields back to the database, and LlenarMiembrosEmpleados must have
        /// succeeded first. iOperacionSql then picks insert or update; any value other than 0, 1
        /// and 2 matches no case, and the method returns without running anything.
        /// </summary>
        public void SalvarDatos()
        {
            if (!bListoParaDarleCommit)
            {
                throw new Exception("No se puede guardar, no ha ingresado datos!!! ");
            }
            switch (iOperacionSql)
            {
                // Because the readiness check comes first, an instance that was only loaded and
                // never filled throws above and does not reach this case.
                case 0:
                    throw new Exception("No se ha elegido una operacion Sql");
                case 1:

                    // One command text runs two statements in sequence. The stored procedure
                    // receives the general data, then an UPDATE writes the four hour totals the
                    // procedure call does not take. The UPDATE reuses the :sucursal and
                    // :codigoempleado parameters bound for the procedure and changes nothing if no
                    // row with that pair exists.
                    PgSqlCommand psInserccionSinFoto = new PgSqlCommand("select * from planilla.sp_insert_empleado(:codigoempleado,  \t\t\t\t\t" +
			                                            "\t\t\t:primernombre,    \t\t\t\t\t\t\t" +
			                                            "\t\t\t:segundonombre,   \t\t\t\t\t\t\t" +
			                                            "\t\t\t:primerapellido,\t  \t\t\t\t\t\t    " +
			                                            "\t\t\t:segundoapellido,  \t\t\t\t\t\t\t" +
			                                            "\t\t\t:direccion,        \t\t\t\t\t\t\t" +
			                                            "\t\t\t:telefono,         \t\t\t\t\t\t\t" +
			                                            "\t\t\t:celular,\t\t  \t\t\t\t\t\t\t" +
			                                            "\t\t\t:horaentrada,\t  \t\t\t\t\t\t\t" +
			                                            "\t\t\t:codigojefe,\t\t  \t\t\t\t\t\t\t" +
			                                            "\t\t\t:tipopago,\t\t  \t\t\t\t\t\t\t" +
			                                            "\t\t\t:fechaingreso,     \t\t\t\t\t\t\t" +
			                                            "\t\t\t:sucursal,         \t\t\t\t\t\t\t" +
			                                            "\t\t\t:codigojornada,    \t\t\t\t\t\t\t" +
			                                            "\t\t\t:diadescanso,\t  \t\t\t\t\t\t\t" +
			                                            "\t\t\t:puesto,           \t\t\t\t\t\t\t" +
			                                            "\t\t\t:nivelautorizacion, \t\t\t\t\t\t\t" +
			                                            "\t\t\t:clave,            \t\t\t\t\t\t\t" +
			                                            "\t\t\t:horasalida,       \t\t\t\t\t\t\t" +
			                                            "\t\t\t:modopago,\t\t  \t\t\t\t\t\t\t" +
			                                            "\t\t\t:inicioalmuerzo,   \t\t\t\t\t\t\t" +
			                                            "\t\t\t:finalmuerzo,      \t\t\t\t\t\t\t" +
			                                            "\t\t\t:pais,              \t\t\t\t\t\t\t" +
			                                            "\t\t\t:departamento,      \t\t\t\t\t\t\t" +
			                                            "\t\t\t:codigopublico,     \t\t\t\t\t\t\t" +
			                                            "\t\t\t:horaentradasabado, \t\t\t\t\t\t\t" +
			                                            "\t\t\t:horasalidasabado,  \t\t\t\t\t\t\t" +
			                                            "\t\t\t:horainiciobreaksabado, \t\t\t\t\t\t\t" +
			                                            "\t\t\t:horafinbreaksabado,    \t\t\t\t\t\t\t" +
			                                            "\t\t\t:identidad,             \t\t\t\t\t\t\t" +
			                                            "\t\t\t:fechanacimiento,       \t\t\t\t\t\t\t" +
			                                            "\t\t\t:sexo            );      \t" +
                                                        "update planilla.empleados\t\t\t\t\t\t" +
                                                        "set horasord = :horasordinarias,\t\t\t\t\t\t" +
			                                            "horasextord = :horasextrasordinarias,\t\t\t\t\t\t" +
			                                            "horaordsabado = :horasordinariassabado,\t\t\t\t" +
			                                            "horasextsabado = :horasextrassabados\t\t\t\t" +
                                                        "where sucursal = :sucursal and\t\t\t\t\t\t\t\t\t\t\t  " +
                                                        "codigoempleado = :codigoempleado;\t\t\t\t\t\t", psConnection);


                    // Values come through the read-only properties, which return the fields set by
                    // LlenarMiembrosEmpleados.
                    psInserccionSinFoto.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = Codigoempleado;
                    psInserccionSinFoto.Parameters.Add("primernombre", PgSqlType.VarChar).Value = Primernombre;
                    psInserccionSinFoto.Parameters.Add("segundonombre", PgSqlType.VarChar).Value = Segundonombre;
                    psInserccionSinFoto.Parameters.Add("primerapellido", PgSqlType.VarChar).Value = Primerapellido;
                    psInserccionSinFoto.Parameters.Add("segundoapellido", PgSqlType.VarChar).Value = Segundoapellido;
                    psInserccionSinFoto.Parameters.Add("direccion", PgSqlType.VarChar).Value = Direccion;
                    psInserccionSinFoto.Parameters.Add("telefono", PgSqlType.VarChar).Value = TelefonoEmpleado;
                    psInserccionSinFoto.Parameters.Add("celular", PgSqlType.VarChar).Value = Celular;
                    psInserccionSinFoto.Parameters.Add("horaentrada", PgSqlType.VarChar).Value = Horaentrada;
                    psInserccionSinFoto.Parameters.Add("codigojefe", PgSqlType.VarChar).Value = Codigojefe;
                    psInserccionSinFoto.Parameters.Add("tipopago", PgSqlType.VarChar).Value = Tipopago;
                    // Dates are bound with the Date type, so any time-of-day part of the DateTime
                    // fields is not part of the intended value.
                    psInserccionSinFoto.Parameters.Add("fechaingreso", PgSqlType.Date).Value = Fechaingreso;
                    psInserccionSinFoto.Parameters.Add("sucursal", PgSqlType.VarChar).Value = SucursalEmpleado;
                    psInserccionSinFoto.Parameters.Add("codigojornada", PgSqlType.VarChar).Value = Codigojornada;
                    psInserccionSinFoto.Parameters.Add("diadescanso", PgSqlType.Int).Value = Diadescanso;
                    psInserccionSinFoto.Parameters.Add("puesto", PgSqlType.VarChar).Value = Puesto;
                    psInserccionSinFoto.Parameters.Add("nivelautorizacion", PgSqlType.Int).Value = Nivelautorizacion;
                    psInserccionSinFoto.Parameters.Add("clave", PgSqlType.VarChar).Value = Clave;
                    psInserccionSinFoto.Parameters.Add("horasalida", PgSqlType.Time).Value = Horasalida;
                    psInserccionSinFoto.Parameters.Add("modopago", PgSqlType.VarChar).Value = Modopago;
                    psInserccionSinFoto.Parameters.Add("inicioalmuerzo", PgSqlType.Time).Value = Inicioalmuerzo;
                    psInserccionSinFoto.Parameters.Add("finalmuerzo", PgSqlType.VarChar).Value = Finalmuerzo;
                    psInserccionSinFoto.Parameters.Add("pais", PgSqlType.VarChar).Value = Pais;
                    psInserccionSinFoto.Parameters.Add("departamento", PgSqlType.VarChar).Value = Departamento;
                    // The public code is not taken from the fields. GenerarCodigoPublico runs its
                    // own query on the same connection while this parameter is being added, before
                    // the insert executes. The generated value is not stored in sCodigoPublico, so
                    // CodigoPublico still returns the earlier field value after the save.
                    psInserccionSinFoto.Parameters.Add("codigopublico", PgSqlType.VarChar).Value = GenerarCodigoPublico();
                    psInserccionSinFoto.Parameters.Add("horaentradasabado", PgSqlType.Time).Value = Horaentradasabado;
                    psInserccionSinFoto.Parameters.Add("horasalidasabado", PgSqlType.Time).Value = Horasalidasabado;
                    psInserccionSinFoto.Parameters.Add("horainiciobreaksabado", PgSqlType.Time).Value = Horainicioalmuerzosabado;
                    psInserccionSinFoto.Parameters.Add("horafinbreaksabado", PgSqlType.Time).Value = Horafinalmuerzosabado;
                    psInserccionSinFoto.Parameters.Add("identidad", PgSqlType.VarChar).Value = Numeroidentidad;
                    psInserccionSinFoto.Parameters.Add("fechanacimiento", PgSqlType.Date).Value = Fechanacimiento;
                    psInserccionSinFoto.Parameters.Add("sexo", PgSqlType.VarChar).Value = Sexo;
                    // The hour totals are bound straight from the fields and feed only the
                    // trailing UPDATE.
                    psInserccionSinFoto.Parameters.Add("horasordinarias", PgSqlType.Numeric).Value = iHorasOrdinarias;
                    psInserccionSinFoto.Parameters.Add("horasextrasordinarias", PgSqlType.Numeric).Value = iHorasExtraordinarias;
                    psInserccionSinFoto.Parameters.Add("horasordinariassabado", PgSqlType.Numeric).Value = iHorasOrdinariasSabado;
                    psInserccionSinFoto.Parameters.Add("horasextrassabados", PgSqlType.Numeric).Value = iHorasExtrasSabado;
                    // Runs both statements. Any rows the procedure returns are discarded, and a
                    // database error propagates to the caller uncaught.
                    psInserccionSinFoto.ExecuteNonQuery();

                    break;
                case 2:
                    // Has the same two-statement shape as the insert but calls sp_update_empleado.
                    // The existing public code is passed along instead of a new one being
                    // generated.
                    PgSqlCommand psActualizacionSinFoto = new PgSqlCommand("select * from planilla.sp_update_empleado(:codigoempleado,  \t\t\t\t\t" +
			":primernombre,    \t\t\t\t\t\t\t" +
			":segundonombre,   \t\t\t\t\t\t\t" +
			":primerapellido,\t  \t\t\t\t\t\t    " +
			":segundoapellido,  \t\t\t\t\t\t\t" +
			":direccion,        \t\t\t\t\t\t\t" +
			":telefono,         \t\t\t\t\t\t\t" +
			":celular,\t\t  \t\t\t\t\t\t\t" +
			":horaentrada,\t  \t\t\t\t\t\t\t" +
			":codigojefe,\t\t  \t\t\t\t\t\t\t" +
			":tipopago,\t\t  \t\t\t\t\t\t\t" +
			":fechaingreso,     \t\t\t\t\t\t\t" +
			":sucursal,         \t\t\t\t\t\t\t" +
			":codigojornada,    \t\t\t\t\t\t\t" +
			":diadescanso,\t  \t\t\t\t\t\t\t" +
			":puesto,           \t\t\t\t\t\t\t" +
			":nivelautorizacion, \t\t\t\t\t\t\t" +
			":clave,            \t\t\t\t\t\t\t" +
			":horasalida,       \t\t\t\t\t\t\t" +
			":modopago,\t\t  \t\t\t\t\t\t\t" +
			":inicioalmuerzo,   \t\t\t\t\t\t\t" +
			":finalmuerzo,      \t\t\t\t\t\t\t" +
			":pais,              \t\t\t\t\t\t\t" +
			":departamento,      \t\t\t\t\t\t\t" +
			":codigopublico,     \t\t\t\t\t\t\t" +
			":horaentradasabado, \t\t\t\t\t\t\t" +
			":horasalidasabado,  \t\t\t\t\t\t\t" +
			":horainiciobreaksabado, \t\t\t\t\t\t\t" +
			":horafinbreaksabado,    \t\t\t\t\t\t\t" +
			":identidad,             \t\t\t\t\t\t\t" +
			":fechanacimiento,       \t\t\t\t\t\t\t" +
			":sexo            );      " +
                                                        "update planilla.empleados\t\t\t\t\t\t" +
                                                        "set horasord = :horasordinarias,\t\t\t\t\t\t" +
			                                            "horasextord = :horasextrasordinarias,\t\t\t\t\t\t" +
			                                            "horaordsabado = :horasordinariassabado,\t\t\t\t" +
			                                            "horasextsabado = :horasextrassabados\t\t\t\t" +
                                                        "where sucursal = :sucursal and\t\t\t\t\t\t\t\t\t\t\t  " +
                                                        "codigoempleado = :codigoempleado;\t\t\t\t\t\t", psConnection);


                    psActualizacionSinFoto.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = Codigoempleado;
                    psActualizacionSinFoto.Parameters.Add("primernombre", PgSqlType.VarChar).Value = Primernombre;
                    psActualizacionSinFoto.Parameters.Add("segundonombre", PgSqlType.VarChar).Value = Segundonombre;
                    psActualizacionSinFoto.Parameters.Add("primerapellido", PgSqlType.VarChar).Value = Primerapellido;
                    psActualizacionSinFoto.Parameters.Add("segundoapellido", PgSqlType.VarChar).Value = Segundoapellido;
                    psActualizacionSinFoto.Parameters.Add("direccion", PgSqlType.VarChar).Value = Direccion;
                    psActualizacionSinFoto.Parameters.Add("telefono", PgSqlType.VarChar).Value = TelefonoEmpleado;
                    psActualizacionSinFoto.Parameters.Add("celular", PgSqlType.VarChar).Value = Celular;
                    psActualizacionSinFoto.Parameters.Add("horaentrada", PgSqlType.VarChar).Value = Horaentrada;
                    psActualizacionSinFoto.Parameters.Add("codigojefe", PgSqlType.VarChar).Value = Codigojefe;
                    psActualizacionSinFoto.Parameters.Add("tipopago", PgSqlType.VarChar).Value = Tipopago;
                    psActualizacionSinFoto.Parameters.Add("fechaingreso", PgSqlType.Date).Value = Fechaingreso;
                    psActualizacionSinFoto.Parameters.Add("sucursal", PgSqlType.VarChar).Value = SucursalEmpleado;
                    psActualizacionSinFoto.Parameters.Add("codigojornada", PgSqlType.VarChar).Value = Codigojornada;
                    psActualizacionSinFoto.Parameters.Add("diadescanso", PgSqlType.Int).Value = Diadescanso;
                    psActualizacionSinFoto.Parameters.Add("puesto", PgSqlType.VarChar).Value = Puesto;
                    psActualizacionSinFoto.Parameters.Add("nivelautorizacion", PgSqlType.Int).Value = Nivelautorizacion;
                    psActualizacionSinFoto.Parameters.Add("clave", PgSqlType.VarChar).Value = Clave;
                    psActualizacionSinFoto.Parameters.Add("horasalida",PgSqlType.Time).Value = Horasalida;
                    psActualizacionSinFoto.Parameters.Add("modopago", PgSqlType.VarChar).Value = Modopago;
                    psActualizacionSinFoto.Parameters.Add("inicioalmuerzo", PgSqlType.Time).Value = Inicioalmuerzo;
                    psActualizacionSinFoto.Parameters.Add("finalmuerzo", PgSqlType.VarChar).Value = Finalmuerzo;
                    psActualizacionSinFoto.Parameters.Add("pais", PgSqlType.VarChar).Value = Pais;
                    psActualizacionSinFoto.Parameters.Add("departamento", PgSqlType.VarChar).Value = Departamento;
                    // Sends whatever LlenarMiembrosEmpleados received as pCodigoPublico, so an
                    // update keeps the code the caller supplied.
                    psActualizacionSinFoto.Parameters.Add("codigopublico", PgSqlType.VarChar).Value = CodigoPublico;
                    psActualizacionSinFoto.Parameters.Add("horaentradasabado", PgSqlType.Time).Value = Horaentradasabado;
                    psActualizacionSinFoto.Parameters.Add("horasalidasabado", PgSqlType.Time).Value = Horasalidasabado;
                    psActualizacionSinFoto.Parameters.Add("horainiciobreaksabado", PgSqlType.Time).Value = Horainicioalmuerzosabado;
                    psActualizacionSinFoto.Parameters.Add("horafinbreaksabado", PgSqlType.Time).Value = Horafinalmuerzosabado;
                    psActualizacionSinFoto.Parameters.Add("identidad", PgSqlType.VarChar).Value = Numeroidentidad;
                    psActualizacionSinFoto.Parameters.Add("fechanacimiento", PgSqlType.Date).Value=Fechanacimiento;
                    psActualizacionSinFoto.Parameters.Add("sexo", PgSqlType.VarChar).Value = Sexo;
                    psActualizacionSinFoto.Parameters.Add("horasordinarias", PgSqlType.Numeric).Value = iHorasOrdinarias;
                    psActualizacionSinFoto.Parameters.Add("horasextrasordinarias", PgSqlType.Numeric).Value = iHorasExtraordinarias;
                    psActualizacionSinFoto.Parameters.Add("horasordinariassabado", PgSqlType.Numeric).Value = iHorasOrdinariasSabado;
                    psActualizacionSinFoto.Parameters.Add("horasextrassabados", PgSqlType.Numeric).Value = iHorasExtrasSabado;
               // As with the insert, the trailing UPDATE uses the same branch and code pair, and
               // exceptions reach the caller directly.
               psActualizacionSinFoto.ExecuteNonQuery();

                    break;
               
            }
        }

        /// <summary>
        /// Asks sp_codigopublico for a code for the employee's branch, which must already be set in
        /// sSucursal. It returns the first column of the first row as an object; ExecuteScalar
        /// gives null when no row comes back.
        /// </summary>
        private object GenerarCodigoPublico()
        {
            PgSqlCommand psCommand = new PgSqlCommand("select * from planilla.sp_codigopublico (:sucursal)", psConnection);
            psCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = SucursalEmpleado;
            return psCommand.ExecuteScalar();
        }
        /// <summary>
        /// Clears the disabled flag of the stored row matched by code and branch. The in-memory
        /// bInhabilitado is not changed, so Inhabilitado keeps its old value until the row is
        /// loaded again. If no row matches, the UPDATE affects nothing and raises no error.
        /// </summary>
        public void Habilitar()
        {
            PgSqlCommand psDarDeBajaEmpleado = new PgSqlCommand("update planilla.empleados set inhabilitado = false where codigoempleado =:codigoempleado and sucursal = :sucursal", psConnection);
            psDarDeBajaEmpleado.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = Codigoempleado;
            psDarDeBajaEmpleado.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            psDarDeBajaEmpleado.ExecuteNonQuery();
        }

        /// <summary>
        /// Sets the flag to true using the same key as Habilitar. Like Habilitar, it leaves the
        /// in-memory flag unchanged and silently affects nothing when no row matches.
        /// </summary>
        public void Inhabilitar()
        {
            
            PgSqlCommand psDarDeBajaEmpleado = new PgSqlCommand("update planilla.empleados set inhabilitado = true where codigoempleado =:codigoempleado and sucursal = :sucursal", psConnection);
            psDarDeBajaEmpleado.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = Codigoempleado;
            psDarDeBajaEmpleado.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            psDarDeBajaEmpleado.ExecuteNonQuery();
        }

        #endregion

        /// <summary>
        /// Derived path set only by a successful load; on an instance that was only filled, it is
        /// still null.
        /// </summary>
        public String Foto
        {
            get { return sFoto; }
           
        }

        public String Sexo
        {
            get { return sSexo; }
           
        }

        /// <summary>
        /// Comes from the load or from pFechaNacimiento, and is bound as a Date when saving.
        /// </summary>
        public DateTime Fechanacimiento
        {
            get { return fFechaNacimiento; }
           
        }

        public String Numeroidentidad
        {
            get { return sNumeroIdentidad; }
           
        }

        /// <summary>
        /// Returns the loaded or supplied code. A code generated during an insert is not reflected
        /// here.
        /// </summary>
        public String CodigoPublico
        {
            get { return sCodigoPublico; }
           
        }
        /// <summary>
        /// Set only by a load; neither save branch writes this value.
        /// </summary>
        public Int32 Toleranciaregresoalmuerzotemprano
        {
            get { return iToleranciaRegresoAlmuerzoTemprano; }
            
        }

        /// <summary>
        /// Holds empty text when the loaded column was NULL, because the loader reads it through
        /// GetValue().ToString().
        /// </summary>
        public String Horafinalmuerzosabado
        {
            get { return tHoraFinAlmuerzoSabado; }
           
        }

        public String Horainicioalmuerzosabado
        {
            get { return tHoraInicioAlmuerzoSabado; }
            
        }

        public Decimal HorasExtrasSabado
        {
            get { return iHorasExtrasSabado; }
          
        }

        public Decimal HorasOrdinariasSabado
        {
            get { return iHorasOrdinariasSabado; }
           
        }

        public String Horasalidasabado
        {
            get { return tHoraSalidaSabado; }
           
        }

        public String Horaentradasabado
        {
            get { return tHoraEntradaSabado; }
           
        }

        public Decimal Horasextraordinarias
        {
            get { return iHorasExtraordinarias; }
           
        }

        /// <summary>
        /// Sent only through the UPDATE that follows the stored-procedure call.
        /// </summary>
        public Decimal Horasordinarias
        {
            get { return iHorasOrdinarias; }
           
        }

        public String Departamento
        {
            get { return sDepartamento; }
           
        }

        public String Pais
        {
            get { return sPais; }
            
        }

        public String Finalmuerzo
        {
            get { return tFinAlmuerzo; }
            
        }

        public String Inicioalmuerzo
        {
            get { return tInicioAlmuerzo; }
           
        }

        /// <summary>
        /// Returns the value loaded from column tiempopago or supplied as pModoPago.
        /// </summary>
        public String Modopago
        {
            get { return sModoPago; }
           
        }

        public String Horasalida
        {
            get { return tHoraSalida; }
            
        }

        /// <summary>
        /// Trimmed when filled from the form but kept as stored when loaded.
        /// </summary>
        public String Clave
        {
            get { return sClave; }
            
        }

        public Int32 Nivelautorizacion
        {
            get { return iNivelAutorizacion; }
            
        }

        public String Puesto
        {
            get { return sPuesto; }
            
        }

        public Int32 Diadescanso
        {
            get { return iDiadescanso; }
            
        }

        public String Codigojornada
        {
            get { return sCodigoJornada; }
            
        }

        /// <summary>
        /// The branch that keys GenerarCodigoPublico and the trailing UPDATE in SalvarDatos;
        /// Habilitar and Inhabilitar read the same field directly.
        /// </summary>
        public String SucursalEmpleado
        {
            get { return sSucursal; }
           
        }

        /// <summary>
        /// Comes from the load or from pFechaIngreso, and is bound as a Date when saving.
        /// </summary>
        public DateTime Fechaingreso
        {
            get { return fFechaIngreso; }
            
        }

        /// <summary>
        /// Reflects the last load only. Habilitar and Inhabilitar do not update it, and
        /// LlenarMiembrosEmpleados does not set it.
        /// </summary>
        public Boolean Inhabilitado
        {
            get { return bInhabilitado; }
            
        }

        public String Tipopago
        {
            get { return sTipoPago; }
           
        }

        /// <summary>
        /// Trimmed when loaded but stored as given by ToString when filled from the form.
        /// </summary>
        public String Codigojefe
        {
            get { return sCodigoJefe; }
            
        }

        public String Horaentrada
        {
            get { return tHoraEntrada; }
            
        }

        public String Celular
        {
            get { return sCelular; }
            
        }

        public String TelefonoEmpleado
        {
            get { return sTelefono; }
            
        }

        public String Direccion
        {
            get { return sDireccion; }
           
        }

        public String Segundoapellido
        {
            get { return sSegundoApellido; }
            
        }

        public String Primerapellido
        {
            get { return sPrimerApellido; }
           
        }

        public String Segundonombre
        {
            get { return sSegundoNombre; }
          
        }

        public String Primernombre
        {
            get { return sPrimerNombre; }
            
        }
        /// <summary>
        /// The key for every write here, paired with the branch in the UPDATE statements.
        /// </summary>
        public String Codigoempleado
        {
            get { return sCodigoEmpleado; }
            
        }

        /// <summary>
        /// True after a load that found a row and false after one that did not. A fill or save does
        /// not change it.
        /// </summary>
        public Boolean Recuperado
        {
            get { return bRecuperado; }
           
        }
    }
}
