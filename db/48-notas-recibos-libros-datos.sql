-- Filas de referencia para notas, recibos, saldos de bancos y retenciones.

-- Tipos de deduccion (tambien los escriben reembolsos y egresos)
INSERT INTO planilla.deducciones_tipos (tipodeduccion, descripcion) VALUES (1, 'PRESTAMO'), (2, 'ANTICIPO') ON CONFLICT DO NOTHING;

-- Clasificaciones de proveedores del reporte DET
INSERT INTO public.configuraciones_proveedores_reporte_det (id, descripcion) VALUES
    (1, 'Proveedores con regimen de facturacion'), (2, 'Proveedores nacionales sin regimen'), (3, 'Proveedores internacionales')
ON CONFLICT DO NOTHING;

-- Empleados: sin nulos en las columnas que lee Clases.Empleado.CargarDatosEmpleado (recibo de deducciones)
DO $$
DECLARE
    c record;
BEGIN
    FOR c IN SELECT column_name, data_type FROM information_schema.columns WHERE table_schema = 'planilla' AND table_name = 'empleados'
               AND column_name IN ('direccion','telefono','celular','horaentrada','codigojefe','tipopago','sucursal','codigojornada','puesto','clave',
                   'horasalida','tiempopago','inicioalmuerzo','finalmuerzo','pais','departamento','codigopublico','horaentradasabado','horasalidasabado',
                   'horainiciobreaksabado','horafinbreaksabado','identidad','sexo','primernombre','segundonombre','primerapellido','segundoapellido',
                   'diadescanso','nivelautorizacion','toleranciaregresoalmuerzotemprano','horasord','horasextord','horaordsabado','horasextsabado',
                   'fechaingreso','fechanacimiento')
    LOOP
        IF c.data_type IN ('character varying', 'text', 'character') THEN
            EXECUTE format('UPDATE planilla.empleados SET %I = coalesce(%I, '''')', c.column_name, c.column_name);
        ELSIF c.data_type IN ('integer', 'numeric', 'smallint', 'bigint') THEN
            EXECUTE format('UPDATE planilla.empleados SET %I = coalesce(%I, 0)', c.column_name, c.column_name);
        ELSIF c.data_type = 'date' THEN
            EXECUTE format('UPDATE planilla.empleados SET %I = coalesce(%I, current_date)', c.column_name, c.column_name);
        END IF;
    END LOOP;
END $$;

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

-- Tipos de partida
INSERT INTO contabilidad.tipopartida (tipo_partida, descripcion) VALUES ('PD', 'PARTIDA DE DIARIO'), ('PV', 'PARTIDA DE VENTAS'), ('PA', 'PARTIDA DE AJUSTE')
ON CONFLICT DO NOTHING;
