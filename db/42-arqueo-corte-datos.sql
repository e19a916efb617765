-- Datos de referencia del arqueo y corte: denominaciones del efectivo, la caja 01 activa y los documentos de un dia de
-- prueba (2026-06-30) en la caja CJ0101: pagos en efectivo, cheque y tarjeta, un vale de caja de seguridad y un
-- deposito proforma de la sucursal para asignar.
INSERT INTO contabilidad.desglosedelefectivo (idtipo, descripcion, valor) VALUES
    (1, 'BILLETES DE 500', 500), (2, 'BILLETES DE 100', 100), (3, 'BILLETES DE 50', 50), (4, 'BILLETES DE 20', 20),
    (5, 'BILLETES DE 10', 10), (6, 'BILLETES DE 5', 5), (7, 'BILLETES DE 2', 2), (8, 'BILLETES DE 1', 1), (9, 'MONEDAS', 0.01)
ON CONFLICT DO NOTHING;

UPDATE public.caja SET activa = true WHERE activa IS NULL;

INSERT INTO public.pagos (numerotransaccion, numerodocumento, sucursal, codigocaja, montototal, tipodocumentoref, fechaposteo, cajaid, cajeroid)
VALUES (92001, 'F-92001', '01', 'CAJA01', 1500, '1', '2026-06-30', 'CJ0101', 'CAJ01'),
       (92002, 'F-92002', '01', 'CAJA01', 800, '1', '2026-06-30', 'CJ0101', 'CAJ01'),
       (92003, 'R-92003', '01', 'CAJA01', 300, '3', '2026-06-30', 'CJ0101', 'CAJ01')
ON CONFLICT DO NOTHING;
INSERT INTO public.pagodetalledocumentos (numerotransaccion, numerodocumento, sucursal, tipodocumento, fechaposteo)
SELECT v.t, v.d, '01', v.k, '2026-06-30' FROM (VALUES (92001, 'F-92001', 'FAC'), (92002, 'F-92002', 'FAC'), (92003, 'R-92003', 'REC')) v(t, d, k)
WHERE NOT EXISTS (SELECT 1 FROM public.pagodetalledocumentos x WHERE x.numerotransaccion = v.t);
INSERT INTO public.pagodetalle (numerotransaccion, monto, codigoemisor, cajaid, codigocajero, numerocuenta, autorizadopor, fechacobrocheque, impuesto_tc, nombreduenio)
SELECT v.t, v.m, v.e, 'CJ0101', 'CAJ01', v.c, v.a, v.f, v.i, v.n
  FROM (VALUES (92001, 1000.00, 0, NULL, NULL, NULL::date, 0.00, NULL),
               (92001, 500.00, 201, '5550001', 'GERENTE', DATE '2026-06-30', 0.00, 'CLIENTE CHEQUE'),
               (92002, 800.00, 101, NULL, NULL, NULL::date, 12.00, NULL),
               (92003, 300.00, 0, NULL, NULL, NULL::date, 0.00, NULL)) v(t, m, e, c, a, f, i, n)
WHERE NOT EXISTS (SELECT 1 FROM public.pagodetalle x WHERE x.numerotransaccion = v.t);

INSERT INTO contabilidad.vales (numerotransaccion, fecha, monto, tipo, autorizado, entregado, tasacambio, numerocuenta, codigobanco, sucursal,
                                cajaid, cajeroid, tipo_vale, correlativo, descripcion, entregadopor, autorizadopor)
VALUES (92010, '2026-06-30', 200, 1, 'MARIA LOPEZ', 'MARIA LOPEZ', 1, '11-001-0001', 1, '01', 'CJ0101', 'CAJ01', 0, 15, 'DEPOSITO EN CAJA DE SEGURIDAD',
        'CAJ01', '01-01')
ON CONFLICT DO NOTHING;

INSERT INTO public.b_depositos (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, estado)
VALUES (92020, 'D-92020', '11-001-0001', 1, '2026-06-30', '01', 1000, 1)
ON CONFLICT DO NOTHING;
INSERT INTO public.b_movimientosbancos (numerotransaccion, numerocuenta, codigobanco, codigotipodocumento, numerodocumento, fecha, monto, lugar)
VALUES (92020, '11-001-0001', 1, 2, 'D-92020', '2026-06-30', 1000, '01')
ON CONFLICT DO NOTHING;
