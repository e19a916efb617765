-- Datos de referencia de reembolsos y pagos a proveedores.
INSERT INTO contabilidad.cuentas_parametros_partida (clave, codigocuenta) VALUES ('FONDO_REEMBOLSOS', '1-010105-01') ON CONFLICT DO NOTHING;
INSERT INTO planilla.deducciones_tipos (tipodeduccion, descripcion) VALUES (1, 'PRESTAMO'), (2, 'ANTICIPO'), (3, 'FALTANTE DE CAJA')
ON CONFLICT DO NOTHING;

INSERT INTO contabilidad.pagos_autorizados (fecha, codigoproveedor, numerocuenta, codigobanco, numerodocumento, monto, descuento, devoluciones)
VALUES (current_date, 'P001', '11-001-0001', 1, 'FP-5001', 1200, 100, 0),
       (current_date, 'P001', '11-001-0001', 1, 'FP-5002', 800, 0, 50);

-- Un cheque de gastos generales con su partida y su movimiento bancario.
INSERT INTO contabilidad.partida (numeropartida, fecha, concepto, tipo_partida, sucursal) VALUES (95001, current_date, 'Pago de luz', 'CK', '01')
ON CONFLICT DO NOTHING;
INSERT INTO contabilidad.partidadetalle (numeropartida, codigocuenta, debe, haber, sucursal) VALUES
    (95001, '6-010301-01', 750, 0, '01'), (95001, '1-010102-01', 0, 750, '01');
INSERT INTO public.b_cheques (numerocuenta, codigobanco, numerodocumento, beneficiario, monto, fecha, numeropartida)
VALUES ('11-001-0001', 1, 95001, 'Empresa de Energia', 750, current_date, 95001) ON CONFLICT DO NOTHING;
INSERT INTO public.b_movimientosbancos (numerocuenta, codigobanco, codigotipodocumento, numerodocumento, fecha, monto, descripcion, numeropartida)
VALUES ('11-001-0001', 1, 1, '95001', current_date, 750, 'Empresa de Energia', 95001);
UPDATE public.b_cheques c SET numerotransaccion = m.numerotransaccion FROM public.b_movimientosbancos m
 WHERE c.numerodocumento = 95001 AND c.codigobanco = 1 AND m.numerodocumento = '95001' AND m.codigobanco = 1;
-- El usuario de base de datos de App.config (frmPosteoReembolso valida los permisos del usuario de la conexion).
INSERT INTO public.permisos_usuarios (usuario, permisos) VALUES ('postgres', '11100000') ON CONFLICT DO NOTHING;
