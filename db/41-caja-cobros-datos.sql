-- Caja y cobros: filas de referencia. Cada fila entra solo si no existe ya.

-- Caja de App.config (nombre_caja = CAJA01) en la sucursal 01
INSERT INTO public.caja(cajaid, nombrecaja, sucursal)
SELECT 'CJ0101', 'CAJA01', '01' WHERE NOT EXISTS (SELECT 1 FROM public.caja WHERE nombrecaja = 'CAJA01' AND sucursal = '01');

-- Formas de pago de la caja (tipoemisor) y sus emisores
INSERT INTO public.tipopago(tipoemisor, descripcion)
SELECT v.t, v.d FROM (VALUES (0, 'EFECTIVO'), (1, 'TARJETA DE CREDITO'), (2, 'CHEQUE'), (7, 'NOTA DE CREDITO'),
                             (11, 'DEPOSITO A CUENTA'), (15, 'EXTRA FINANCIAMIENTO')) v(t, d)
WHERE NOT EXISTS (SELECT 1 FROM public.tipopago p WHERE p.tipoemisor = v.t);

INSERT INTO public.emisores(codigoemisor, descripcion, porcentajecomision, tipoemisor)
SELECT v.c, v.d, v.p, v.t FROM (VALUES (0, 'EFECTIVO', 0, 0), (7, 'NOTA DE CREDITO', 0, 7), (11, 'DEPOSITO A CUENTA', 0, 11),
                                       (101, 'VISA BANCO ATLANTIDA', 3.5, 1), (102, 'MASTERCARD BAC', 3.5, 1),
                                       (201, 'BANCO ATLANTIDA', 0, 2), (202, 'BANCO DE OCCIDENTE', 0, 2),
                                       (301, 'CREDOMATIC EXTRA FINANCIAMIENTO', 5, 15)) v(c, d, p, t)
WHERE NOT EXISTS (SELECT 1 FROM public.emisores e WHERE e.codigoemisor = v.c);

-- Razones de vale (la 2 es en dolares) y tipos de vale de frmIngresoCaja.TiposDeVale (0..6)
INSERT INTO contabilidad.tipovale(tipo, descripcion, nombrecorto, tasacambio)
SELECT v.t, v.d, v.n, v.x FROM (VALUES (1, 'LEMPIRAS', 'LPS', 1.0), (2, 'DOLARES', 'USD', 24.5)) v(t, d, n, x)
WHERE NOT EXISTS (SELECT 1 FROM contabilidad.tipovale t WHERE t.tipo = v.t);

INSERT INTO contabilidad.tipos_de_vale(tipo, descripcion, habilitado)
SELECT v.t, v.d, true FROM (VALUES (0, 'DEPOSITO CAJA DE SEGURIDAD'), (1, 'EFECTIVO CORTE DE CAJA'), (2, 'FALTANTE'),
                                   (3, 'PRESTAMO A EMPLEADO'), (4, 'GASTOS / COMPRAS'), (5, 'REQUERIDO'), (6, 'TALLER')) v(t, d)
WHERE NOT EXISTS (SELECT 1 FROM contabilidad.tipos_de_vale x WHERE x.tipo = v.t);

-- Sin retraso de impresion y sin bloqueo de comisiones por credito a corto plazo en la sucursal 01
INSERT INTO public.ajuste_delay_impresora_caja(sucursal, delay_ms)
SELECT '01', 0 WHERE NOT EXISTS (SELECT 1 FROM public.ajuste_delay_impresora_caja WHERE sucursal = '01');
INSERT INTO public.parametros_caja(sucursal, validacion_ccp, dias_credito_ccp)
SELECT '01', false, 30 WHERE NOT EXISTS (SELECT 1 FROM public.parametros_caja WHERE sucursal = '01');

-- Promocion Banpais (tarjetas que empiezan con 457812), banner de facturas y un cliente de lealtad de cada tipo
INSERT INTO lealtad.promociones_banpais(descripcion, bin, porcentaje, fechainicio, fechafin, activa)
SELECT 'DESCUENTO BANPAIS 10%', '457812', 10, DATE '2020-01-01', DATE '2099-12-31', true
WHERE NOT EXISTS (SELECT 1 FROM lealtad.promociones_banpais);
INSERT INTO public.facturas_banners(id_banner, descripcion)
SELECT 1, 'CLIENTES EXCLUSIVOS' WHERE NOT EXISTS (SELECT 1 FROM public.facturas_banners WHERE id_banner = 1);

INSERT INTO lealtad.clientes(clienteid, tipocliente, numerotarjeta, nombres, apellido1, apellido2, cedula, empresa_taller, ocupacion, celular, correo_electronico, enrolado)
SELECT v.* FROM (VALUES (1001, 0, '6000000001001', 'MARIA', 'LOPEZ', 'PEREZ', '0801-1980-00001', '', 'COMERCIANTE', '9999-0001', 'maria@correo.hn', false),
                        (1002, 1, '6000000001002', 'DISTRIBUIDORA', 'DEL', 'NORTE', '0501-1990-00002', 'DISTRIBUIDORA DEL NORTE', 'DISTRIBUIDOR', '9999-0002', 'norte@correo.hn', false),
                        (1003, 2, '6000000001003', 'JUAN', 'MARTINEZ', 'CRUZ', '0801-1975-00003', 'TALLER MARTINEZ', 'MECANICO', '9999-0003', 'juan@correo.hn', true))
       v(clienteid, tipocliente, numerotarjeta, nombres, apellido1, apellido2, cedula, empresa_taller, ocupacion, celular, correo_electronico, enrolado)
WHERE NOT EXISTS (SELECT 1 FROM lealtad.clientes c WHERE c.clienteid = v.clienteid);
INSERT INTO public.facturas_banners_clientes(id_banner, clienteid)
SELECT 1, 1001 WHERE NOT EXISTS (SELECT 1 FROM public.facturas_banners_clientes WHERE id_banner = 1 AND clienteid = 1001);
