-- Parte 8: filas de referencia para notas, recibos, saldos de bancos y retenciones.

-- Una cuenta de credito con dos facturas pendientes (el cargo se referencia a si mismo)
INSERT INTO public.clientescredito (cuentacredito, codigocliente, nombre, rtn, codigociudad)
VALUES ('CC-0001', 'CL-0001', 'Taller El Progreso', '08011999000011', 1) ON CONFLICT DO NOTHING;

INSERT INTO public.movimientosclientes (numerotransaccion, cuentacredito, sucursal, numerodocumento, numerodocumentoref, fechaemision,
    fechavencimiento, fechaultimopago, cargo, credito, tipodocumento, tipodocumentoref)
SELECT n, 'CC-0001', '01', doc, doc, now() - interval '20 days', now() + interval '10 days', now() - interval '20 days', cargo, 0, 'FACT', 'FACT'
  FROM (VALUES (public.sp_generar_numerotransaccion(), 'F01-000101', 1500.00),
               (public.sp_generar_numerotransaccion() + 1, 'F01-000102', 800.00)) v(n, doc, cargo)
 WHERE NOT EXISTS (SELECT 1 FROM public.movimientosclientes WHERE numerodocumento IN ('F01-000101', 'F01-000102'));

-- Comisiones de la primera factura
INSERT INTO public.comisionmecanicos (numerodocumento, numerofactura, sucursal, comision, fecha, pendiente)
SELECT 'CM01-000001', 'F01-000101', '01', 45.00, current_date - 20, true
 WHERE NOT EXISTS (SELECT 1 FROM public.comisionmecanicos WHERE numerodocumento = 'CM01-000001');
INSERT INTO public.comisionvendedores (numerodocumento, numerofactura, sucursal, comision, pendiente)
VALUES ('CV01-000001', 'F01-000101', '01', 30.00, true) ON CONFLICT DO NOTHING;

-- Emisor de recibos de la sucursal y la caja de App.config
INSERT INTO public.cajeros (codigocajero, nombrecajero, sucursal, inhabilitado, usuario, clave, codigoempleado)
VALUES ('C01', 'Cajero Sucursal 01', '01', false, 'cajero01', 'clave01', '0001') ON CONFLICT DO NOTHING;
INSERT INTO public.caja (cajaid, nombrecaja, sucursal) VALUES ('CAJA01-01', 'CAJA01', '01') ON CONFLICT DO NOTHING;

-- Deducciones de un empleado
INSERT INTO planilla.deducciones_tipos (tipodeduccion, descripcion) VALUES (1, 'Prestamo'), (2, 'Adelanto de salario') ON CONFLICT DO NOTHING;
INSERT INTO planilla.deducciones (tipodeduccion, montototal, codigoempleado, fechaotorgado, montoxperiodo, sucursal)
SELECT 1, 600.00, '0001', current_date - 30, 100.00, '01'
 WHERE NOT EXISTS (SELECT 1 FROM planilla.deducciones WHERE codigoempleado = '0001');

-- Clasificaciones de proveedores del reporte DET
INSERT INTO public.configuraciones_proveedores_reporte_det (id, descripcion) VALUES
    (1, 'Proveedores con regimen de facturacion'), (2, 'Proveedores nacionales sin regimen'), (3, 'Proveedores internacionales')
ON CONFLICT DO NOTHING;

-- Empleados: sin nulos en las columnas que lee Clases.Empleado
UPDATE planilla.empleados SET direccion = coalesce(direccion, ''), telefono = coalesce(telefono, ''), celular = coalesce(celular, ''), horaentrada = coalesce(horaentrada, ''), codigojefe = coalesce(codigojefe, ''), tipopago = coalesce(tipopago, ''), sucursal = coalesce(sucursal, ''), codigojornada = coalesce(codigojornada, ''), puesto = coalesce(puesto, ''), clave = coalesce(clave, ''), horasalida = coalesce(horasalida, ''), tiempopago = coalesce(tiempopago, ''), inicioalmuerzo = coalesce(inicioalmuerzo, ''), finalmuerzo = coalesce(finalmuerzo, ''), pais = coalesce(pais, ''), departamento = coalesce(departamento, ''), codigopublico = coalesce(codigopublico, ''), horaentradasabado = coalesce(horaentradasabado, ''), horasalidasabado = coalesce(horasalidasabado, ''), horainiciobreaksabado = coalesce(horainiciobreaksabado, ''), horafinbreaksabado = coalesce(horafinbreaksabado, ''), identidad = coalesce(identidad, ''), sexo = coalesce(sexo, ''), primernombre = coalesce(primernombre, ''), segundonombre = coalesce(segundonombre, ''), primerapellido = coalesce(primerapellido, ''), segundoapellido = coalesce(segundoapellido, ''), diadescanso = coalesce(diadescanso, 0), nivelautorizacion = coalesce(nivelautorizacion, 0), toleranciaregresoalmuerzotemprano = coalesce(toleranciaregresoalmuerzotemprano, 0), horasord = coalesce(horasord, 0), horasextord = coalesce(horasextord, 0), horaordsabado = coalesce(horaordsabado, 0), horasextsabado = coalesce(horasextsabado, 0), fechaingreso = coalesce(fechaingreso, current_date), fechanacimiento = coalesce(fechanacimiento, current_date);

-- Un banco con una cuenta, si la base aun no tiene ninguna (retencion de fondos, saldos)
DO $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM public.b_cuentasbancarias) THEN
        INSERT INTO public.b_banco (codigobanco, bancodescripcion) SELECT 1, 'BANCO DE PRUEBA' WHERE NOT EXISTS (SELECT 1 FROM public.b_banco WHERE codigobanco = 1);
        INSERT INTO public.b_cuentasbancarias (numerocuenta, codigobanco) VALUES ('11-000-0001', 1);
    END IF;
EXCEPTION WHEN others THEN
    RAISE NOTICE 'Sin cuenta bancaria de prueba: %', SQLERRM;
END $$;
