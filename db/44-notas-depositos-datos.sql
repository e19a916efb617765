-- Filas de referencia para notas de debito/credito, depositos, deducciones y planilla.
INSERT INTO public.b_banco (codigobanco, bancodescripcion, r, g, b, archivologo) VALUES
    (1, 'BANCO ATLANTIDA', 0, 70, 140, 'atlantida.png'),
    (2, 'BANCO DE OCCIDENTE', 0, 110, 60, 'occidente.png')
ON CONFLICT DO NOTHING;

INSERT INTO public.b_configuracionbancos (sucursal, directorio)
SELECT '01', '/tmp/logos/' WHERE NOT EXISTS (SELECT 1 FROM public.b_configuracionbancos WHERE sucursal = '01');

INSERT INTO public.b_cuentasbancarias (numerocuenta, codigobanco, dueniocuenta, codigomoneda, inactiva)
SELECT c.numerocuenta, c.codigobanco, c.dueniocuenta, c.codigomoneda, false
FROM (VALUES ('1100223344', 1, 'GALNELIN S.A.', 1), ('2200334455', 2, 'GALNELIN S.A.', 1)) AS c(numerocuenta, codigobanco, dueniocuenta, codigomoneda)
WHERE NOT EXISTS (SELECT 1 FROM public.b_cuentasbancarias x WHERE x.numerocuenta = c.numerocuenta AND x.codigobanco = c.codigobanco);

INSERT INTO public.b_razon (codigorazon, descripcion) VALUES
    ('01', 'INTERESES GANADOS'), ('02', 'COMISIONES BANCARIAS'), ('03', 'PAGO DE PLANILLA')
ON CONFLICT DO NOTHING;

INSERT INTO contabilidad.monedas (codigomoneda, descripcion, signo) SELECT 1, 'LEMPIRAS', 'L.'
WHERE NOT EXISTS (SELECT 1 FROM contabilidad.monedas WHERE codigomoneda::text = '1');
INSERT INTO contabilidad.cambio (codigomoneda, cambiopxe) SELECT 1, 1
WHERE NOT EXISTS (SELECT 1 FROM contabilidad.cambio WHERE codigomoneda::text = '1');

INSERT INTO planilla.empleados (codigoempleado, primernombre, segundonombre, primerapellido, segundoapellido, sucursal, inhabilitado)
SELECT e.c, e.n1, e.n2, e.a1, e.a2, '01', false
FROM (VALUES ('E100', 'ANA', 'MARIA', 'LOPEZ', 'DIAZ'), ('E101', 'JUAN', 'JOSE', 'PEREZ', 'CRUZ')) AS e(c, n1, n2, a1, a2)
WHERE NOT EXISTS (SELECT 1 FROM planilla.empleados x WHERE x.codigoempleado = e.c);

INSERT INTO planilla.tiposconceptos (concepto) VALUES ('AGUINALDO'), ('BONO VACACIONAL') ON CONFLICT DO NOTHING;

INSERT INTO planilla.conceptos (concepto, sucursal, anio, mes)
SELECT c, '01', extract(year FROM current_date)::integer, 12
FROM (VALUES ('AGUINALDO'), ('BONO VACACIONAL')) AS v(c)
WHERE NOT EXISTS (SELECT 1 FROM planilla.conceptos WHERE concepto = v.c AND sucursal = '01');

INSERT INTO planilla.detalleplanilla (codigoempleado, sucursal, fechapagado, salarioneto)
SELECT e.c, '01', DATE '2026-11-30', e.m
FROM (VALUES ('E100', 8000.00), ('E101', 6500.00)) AS e(c, m)
WHERE NOT EXISTS (SELECT 1 FROM planilla.detalleplanilla WHERE fechapagado = DATE '2026-11-30');

INSERT INTO planilla.salariosadicionales (conceptoid, codigoempleado, sucursal, monto)
SELECT c.conceptoid, e.c, '01', e.m
FROM planilla.conceptos c,
     (VALUES ('AGUINALDO', 'E100', 4000.00), ('AGUINALDO', 'E101', 3250.00),
             ('BONO VACACIONAL', 'E100', 1500.00), ('BONO VACACIONAL', 'E101', 1200.00)) AS e(concepto, c, m)
WHERE c.concepto = e.concepto AND c.sucursal = '01'
  AND NOT EXISTS (SELECT 1 FROM planilla.salariosadicionales);

-- Cuenta contable de las cuentas bancarias por tipo de transaccion (2 deposito y 3 N/C al debe, 4 N/D al haber).
INSERT INTO public.b_conf_bancos_contabilidad (numerocuenta, codigobanco, codigocuenta, tipotransaccion, debe_haber)
SELECT c.numerocuenta, c.codigobanco, '1-010102-01', t.tipo, t.lado
FROM (VALUES ('1100223344', 1), ('2200334455', 2)) AS c(numerocuenta, codigobanco),
     (VALUES (2, 1), (3, 1), (4, 2)) AS t(tipo, lado)
WHERE NOT EXISTS (SELECT 1 FROM public.b_conf_bancos_contabilidad x
                  WHERE x.numerocuenta = c.numerocuenta AND x.codigobanco = c.codigobanco AND x.tipotransaccion = t.tipo);

-- Clases/Empleado lee horarios y fechas del empleado sin admitir nulos: los empleados de prueba los tienen todos.
UPDATE planilla.empleados SET horaentrada = coalesce(horaentrada, '08:00'), horasalida = coalesce(horasalida, '17:00'),
    inicioalmuerzo = coalesce(inicioalmuerzo, '12:00'), finalmuerzo = coalesce(finalmuerzo, '13:00'),
    horaentradasabado = coalesce(horaentradasabado, '08:00'), horasalidasabado = coalesce(horasalidasabado, '12:00'),
    horainiciobreaksabado = coalesce(horainiciobreaksabado, '10:00'), horafinbreaksabado = coalesce(horafinbreaksabado, '10:15'),
    fechaingreso = coalesce(fechaingreso, DATE '2020-01-01'), fechanacimiento = coalesce(fechanacimiento, DATE '1990-01-01');
