-- Datos de referencia de bancos: monedas, bancos con su carpeta de logos en la sucursal 01,
-- tipos de cuenta y de documento, dos cuentas bancarias, una chequera y los movimientos de noviembre de
-- 2026 de la primera cuenta (saldo inicial de octubre, un deposito, un cheque con su partida, una nota de
-- credito y una de debito).
INSERT INTO contabilidad.monedas (codigomoneda, descripcion, signo) VALUES ('1', 'LEMPIRAS', 'L'), ('2', 'DOLARES', '$')
ON CONFLICT DO NOTHING;

INSERT INTO public.localidades (sucursal, descripcion, activa) VALUES ('01', 'SUCURSAL CENTRAL', true) ON CONFLICT DO NOTHING;

INSERT INTO public.b_banco (codigobanco) SELECT v.c FROM (VALUES (1), (2)) v(c)
WHERE NOT EXISTS (SELECT 1 FROM public.b_banco b WHERE b.codigobanco = v.c);
UPDATE public.b_banco b SET bancodescripcion = v.d, nombrecorto = v.n, r = v.r, g = v.g, b = v.b, archivologo = v.a
FROM (VALUES (1, 'BANCO ATLANTIDA', 'Atlantida', 200, 220, 255, 'atlantida.png'),
             (2, 'BANCO DE OCCIDENTE', 'Occidente', 255, 230, 200, 'occidente.png')) v(c, d, n, r, g, b, a)
WHERE b.codigobanco = v.c;

INSERT INTO public.b_configuracionbancos (sucursal, directorio) VALUES ('01', '/tmp/galnelin/logos/') ON CONFLICT DO NOTHING;

INSERT INTO public.b_tipo_cuenta (codigotipocuenta, descripcion) VALUES (1, 'CHEQUES'), (2, 'AHORRO') ON CONFLICT DO NOTHING;

INSERT INTO public.b_tipo_documento (codigotipodocumento, descripcion, abreviatura) VALUES
    (1, 'CHEQUE', 'CH'), (2, 'DEPOSITO', 'DE'), (3, 'NOTA DE CREDITO', 'NC'), (4, 'NOTA DE DEBITO', 'ND')
ON CONFLICT DO NOTHING;

INSERT INTO public.b_cuentasbancarias (numerocuenta, codigobanco, dueniocuenta, abiertaen, codigotipocuenta, codigomoneda, nivelseguridad, inactiva)
SELECT v.* FROM (VALUES ('11-001-0001', 1, 'GALNELIN S.A.', '01', 1, 1, 1, false),
                        ('22-002-0002', 2, 'GALNELIN S.A. DOLARES', '01', 1, 2, 2, false)) v
WHERE NOT EXISTS (SELECT 1 FROM public.b_cuentasbancarias c WHERE c.numerocuenta = v.column1 AND c.codigobanco = v.column2);

-- Chequera 1001-1010 de la primera cuenta; el 1001 ya emitido (transaccion 3, partida 9001)
SELECT public.b_insert_cheques('11-001-0001', 1, 1001, 1010)
WHERE NOT EXISTS (SELECT 1 FROM public.b_cheques WHERE numerocuenta = '11-001-0001' AND codigobanco = 1);

INSERT INTO contabilidad.partida (numeropartida, fecha, concepto, tipo_partida, sucursal, nula, partidaauditada)
VALUES (9001, '2026-11-05', 'PAGO A PROVEEDOR DE PRUEBA CON CHEQUE 1001', 'CH', '01', false, false) ON CONFLICT DO NOTHING;
INSERT INTO contabilidad.partidadetalle (numeropartida, codigocuenta, debe, haber, sucursal, depto, excenta)
SELECT 9001, c, d, h, '01', 0, false FROM (VALUES ('6-010301-01', 500.00, 0.00), ('1-010102-01', 0.00, 500.00)) v(c, d, h)
WHERE NOT EXISTS (SELECT 1 FROM contabilidad.partidadetalle WHERE numeropartida = 9001);

UPDATE public.b_cheques SET numerotransaccion = 3, beneficiario = 'PROVEEDOR DE PRUEBA', monto = 500, fecha = '2026-11-05',
       montoenletras = 'QUINIENTOS LEMPIRAS EXACTOS', numeropartida = 9001, estadocheque = 1
WHERE numerocuenta = '11-001-0001' AND codigobanco = 1 AND numerodocumento = 1001 AND numerotransaccion IS NULL;

INSERT INTO public.b_depositos (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, estado) VALUES
    (1, 'D-0001', '11-001-0001', 1, '2026-10-01', '01', 10000, 0),
    (2, 'D-0002', '11-001-0001', 1, '2026-11-03', '01', 2000, 1)
ON CONFLICT DO NOTHING;
INSERT INTO public.b_notacredito (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, estado, razon)
VALUES (4, 'NC-0001', '11-001-0001', 1, '2026-11-10', '01', 150, 0, 'INTERESES GANADOS') ON CONFLICT DO NOTHING;
INSERT INTO public.b_notadebito (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, estado, razon,
    pagado_a, concepto_pago, correlativo_notadebito)
VALUES (5, 'ND-0001', '11-001-0001', 1, '2026-11-12', '01', 25, 0, 'COMISIONES BANCARIAS', 'BANCO ATLANTIDA', 'COMISION BANCARIA', 'ND-5')
ON CONFLICT DO NOTHING;

INSERT INTO public.b_movimientosbancos (numerotransaccion, numerocuenta, codigobanco, codigotipodocumento, numerodocumento, fecha, monto,
    descripcion, lugar, conciliado, procesadocontablemente, fechaprocesadocontablemente, numeropartida) VALUES
    (1, '11-001-0001', 1, 2, 'D-0001', '2026-10-01', 10000, 'DEPOSITO DE APERTURA', '01', true, true, '2026-10-01', NULL),
    (2, '11-001-0001', 1, 2, 'D-0002', '2026-11-03', 2000, 'DEPOSITO DE VENTAS', '01', false, true, '2026-11-03', NULL),
    (3, '11-001-0001', 1, 1, '1001', '2026-11-05', 500, 'PROVEEDOR DE PRUEBA', '01', false, true, '2026-11-05', 9001),
    (4, '11-001-0001', 1, 3, 'NC-0001', '2026-11-10', 150, 'INTERESES GANADOS', '01', false, false, NULL, NULL),
    (5, '11-001-0001', 1, 4, 'ND-0001', '2026-11-12', 25, 'COMISION BANCARIA', '01', false, false, NULL, NULL)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('public.b_movimientosbancos', 'numerotransaccion'),
              greatest(100, (SELECT max(numerotransaccion) FROM public.b_movimientosbancos)));

-- El usuario de pruebas puede ver el detalle de contabilizacion desde el estado de cuenta
INSERT INTO public.permisos_ventanas (ventana, codigoempleado)
VALUES ('Ver detalle de contabilizacion de documento de banco', '0001') ON CONFLICT DO NOTHING;

-- Cuenta contable de las dos cuentas bancarias por tipo de documento: el banco va al haber en cheques y
-- notas de debito, al debe en depositos y notas de credito.
INSERT INTO public.b_conf_bancos_contabilidad (numerocuenta, codigobanco, codigocuenta, tipotransaccion, debe_haber)
SELECT c.n, c.b, '1-010102-01', t.t, t.dh
FROM (VALUES ('11-001-0001', 1), ('22-002-0002', 2)) c(n, b), (VALUES (1, 2), (2, 1), (3, 1), (4, 2)) t(t, dh)
WHERE NOT EXISTS (SELECT 1 FROM public.b_conf_bancos_contabilidad x WHERE x.numerocuenta = c.n AND x.codigobanco = c.b AND x.tipotransaccion = t.t);
