-- Arqueo y corte de caja: liquidaciones por caja y por sucursal, sus pagos, pendientes y desglose del
-- efectivo, los subreportes de la liquidacion, el vale de banco y los recibos de deducciones de planilla.
-- Forma mas simple que funciona. Tablas que otras partes tambien usan: CREATE TABLE IF NOT EXISTS + ADD COLUMN.

-- Algunas tablas que leen estas funciones (b_depositos, b_notacredito) las crean archivos posteriores.
SET check_function_bodies = false;

CREATE SCHEMA IF NOT EXISTS contabilidad;
CREATE SCHEMA IF NOT EXISTS planilla;
CREATE SCHEMA IF NOT EXISTS lealtad;
CREATE SCHEMA IF NOT EXISTS lealtad_premios;

-- ---------------------------------------------------------------- tablas compartidas que la liquidacion lee
CREATE TABLE IF NOT EXISTS public.caja (cajaid varchar(20));
ALTER TABLE public.caja ADD COLUMN IF NOT EXISTS nombrecaja varchar(60);
ALTER TABLE public.caja ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.caja ADD COLUMN IF NOT EXISTS activa boolean DEFAULT true;

CREATE TABLE IF NOT EXISTS contabilidad.vales (numerotransaccion serial PRIMARY KEY);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS entregadopor varchar(20);   -- codigo del cajero
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS autorizadopor varchar(20);  -- codigo publico del jefe
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS correlativo integer;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS descripcion varchar(250);

CREATE TABLE IF NOT EXISTS planilla.empleados (codigoempleado varchar(20));
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS codigopublico varchar(20);

-- ---------------------------------------------------------------- liquidacion
-- Encabezado: una por caja, fecha y sucursal (arqueo) o por sucursal y fecha sin caja (corte de caja).
CREATE TABLE IF NOT EXISTS contabilidad.liquidacion (idliquidacion serial PRIMARY KEY);
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS fechaliquidacion date;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS proforma boolean DEFAULT false;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS cerrada boolean DEFAULT false;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS contabilizada boolean DEFAULT false;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS ingresos numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS ventascontado numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS abonoscxc numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS otrosingresos numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS egresos numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS compras numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS gastos numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS retencion_aval numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS retencion_bac numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS retencion_ficohsa numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS retencion_ficohsa_otros numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS retencionimptoventasalestado numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS totalingresoneto numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS total_comisiones numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS cod_emp_proforma varchar(20);
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS cod_emp_audito varchar(20);
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS fechaauditado timestamp;

-- Pagos de la liquidacion (cada forma de pago recibida) y si ya se deposito o sigue pendiente.
CREATE TABLE IF NOT EXISTS contabilidad.pagosliquidacion (iddetalle serial PRIMARY KEY);
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS idliquidacion integer;
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS pago varchar(100);
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS deposito boolean DEFAULT false;
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS pendiente boolean DEFAULT true;
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS numerotransaccion integer DEFAULT 0;
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS autorizadopor varchar(100);
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS fechadepositado date;
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS fechacobro date;
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS banco varchar(100);
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE contabilidad.pagosliquidacion ADD COLUMN IF NOT EXISTS idliquidacionliberado integer;

-- Denominaciones del efectivo y el conteo guardado de cada liquidacion.
CREATE TABLE IF NOT EXISTS contabilidad.desglosedelefectivo (idtipo integer PRIMARY KEY);
ALTER TABLE contabilidad.desglosedelefectivo ADD COLUMN IF NOT EXISTS descripcion varchar(60);
ALTER TABLE contabilidad.desglosedelefectivo ADD COLUMN IF NOT EXISTS valor numeric(10,2) DEFAULT 0;

CREATE TABLE IF NOT EXISTS contabilidad.detalleefectivoliquidacion (idliquidacion integer, idtipo integer, monto numeric(14,2) DEFAULT 0);

-- Totales del corte de caja de la sucursal (frmCorteDeCaja).
CREATE TABLE IF NOT EXISTS contabilidad.liquidaciondetalle (idliquidacion integer PRIMARY KEY);
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS ventascontado numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS ventascredito numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS abonos numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS cheques numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS depositos numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS vales numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS tarjetacredito numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS gastosycompras numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS compras numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS chkdepositados numeric(14,2) DEFAULT 0;
ALTER TABLE contabilidad.liquidaciondetalle ADD COLUMN IF NOT EXISTS valdepositados numeric(14,2) DEFAULT 0;

-- Recibos de deducciones de planilla (ReciboDeducciones).
CREATE TABLE IF NOT EXISTS planilla.recibos_deducciones (numerorecibo varchar(30), sucursal varchar(5));
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS codigoemisor varchar(20);
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS tiporecibo integer;
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS concepto varchar(250);
CREATE TABLE IF NOT EXISTS planilla.recibos_deducciones_detalle (numerorecibo varchar(30), sucursal varchar(5), iddeduccion integer, montoabonado numeric(14,2));
CREATE TABLE IF NOT EXISTS planilla.deducciones (iddeduccion serial PRIMARY KEY);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS saldo numeric(14,2) DEFAULT 0;
CREATE TABLE IF NOT EXISTS public.correlativos_recibos (sucursal varchar(5) PRIMARY KEY, ultimo integer DEFAULT 0);

-- ---------------------------------------------------------------- cajas
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_cajas_activas_x_sucursal(p_sucursal varchar)
RETURNS TABLE(codigo varchar, nombre varchar) LANGUAGE sql STABLE AS $$
    SELECT c.cajaid::varchar, c.nombrecaja::varchar FROM public.caja c
     WHERE trim(c.sucursal) = trim(p_sucursal) AND coalesce(c.activa, true) ORDER BY c.nombrecaja
$$;

CREATE OR REPLACE FUNCTION contabilidad.v2_sp_dev_cajaid(p_cajanombre varchar, p_sucursal varchar)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT c.cajaid::varchar FROM public.caja c WHERE c.nombrecaja = p_cajanombre AND trim(c.sucursal) = trim(p_sucursal) LIMIT 1
$$;

-- ---------------------------------------------------------------- depositos y notas de credito proforma
-- Depositos y notas de credito del banco hechos en la sucursal en la semana alrededor de la fecha, que ninguna
-- liquidacion guardada tiene ya asignados (los que la liquidacion aun puede amparar).
CREATE OR REPLACE FUNCTION contabilidad.b_devuelve_depositos_nc_proforma(p_fecha date, p_sucursal varchar)
RETURNS TABLE(numerocuenta varchar, codigobanco integer, numerotransaccion integer, tipodocumento varchar, bancodescripcion varchar,
              monto numeric, fecha date, descripcion varchar, seleccionada boolean) LANGUAGE sql STABLE AS $$
    SELECT d.numerocuenta::varchar, d.codigobanco, d.numerotransaccion, t.tipo::varchar, upper(coalesce(b.nombrecorto, b.bancodescripcion))::varchar,
           d.monto, d.fecha::date, t.descripcion::varchar, false
      FROM (SELECT x.numerotransaccion, x.numerocuenta, x.codigobanco, x.monto, x.fecha, x.lugar, 'DEP' AS tipo,
                   ('DEPOSITO ' || coalesce(x.numerodocumento, '')) AS descripcion
              FROM public.b_depositos x
            UNION ALL
            SELECT x.numerotransaccion, x.numerocuenta, x.codigobanco, x.monto, x.fecha, x.lugar, 'NC',
                   ('NOTA CREDITO ' || coalesce(x.numerodocumento, ''))
              FROM public.b_notacredito x) d
      CROSS JOIN LATERAL (SELECT d.tipo, d.descripcion) t
      LEFT JOIN public.b_banco b ON b.codigobanco = d.codigobanco
     WHERE trim(d.lugar) = trim(p_sucursal) AND d.fecha::date BETWEEN p_fecha - 7 AND p_fecha + 7
       AND NOT EXISTS (SELECT 1 FROM contabilidad.pagosliquidacion pl WHERE pl.deposito AND pl.numerotransaccion = d.numerotransaccion)
     ORDER BY d.fecha, d.numerotransaccion
$$;

-- Variante de la cajera (liquidacion proforma): la misma lista.
CREATE OR REPLACE FUNCTION contabilidad.v2_b_devuelve_depositos_nc_proforma(p_fecha date, p_sucursal varchar)
RETURNS TABLE(numerocuenta varchar, codigobanco integer, numerotransaccion integer, tipodocumento varchar, bancodescripcion varchar,
              monto numeric, fecha date, descripcion varchar, seleccionada boolean) LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.b_devuelve_depositos_nc_proforma(p_fecha, p_sucursal)
$$;

-- La misma lista con los de monto igual al pago primero.
CREATE OR REPLACE FUNCTION contabilidad.v2b_devuelve_depositos_nc_proforma(p_fecha date, p_sucursal varchar, p_monto numeric)
RETURNS TABLE(numerocuenta varchar, codigobanco integer, numerotransaccion integer, tipodocumento varchar, bancodescripcion varchar,
              monto numeric, fecha date, descripcion varchar, seleccionada boolean) LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.b_devuelve_depositos_nc_proforma(p_fecha, p_sucursal) d
     ORDER BY abs(d.monto - coalesce(p_monto, 0)), d.fecha, d.numerotransaccion
$$;

-- ---------------------------------------------------------------- documentos del dia de una caja
-- Pagos (no nulos) posteados en la caja (o en toda la sucursal si p_cajaid es nulo) en la fecha.
CREATE OR REPLACE FUNCTION contabilidad.ft_pagos_caja_dia(p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS TABLE(numerotransaccion integer, montototal numeric, es_recibo boolean) LANGUAGE sql STABLE AS $$
    SELECT p.numerotransaccion, coalesce(p.montototal, 0),
           EXISTS (SELECT 1 FROM public.pagodetalledocumentos pd WHERE pd.numerotransaccion = p.numerotransaccion AND pd.tipodocumento = 'REC')
      FROM public.pagos p
     WHERE trim(p.sucursal) = trim(p_sucursal) AND p.fechaposteo = p_fecha AND NOT coalesce(p.nulo, false)
       AND (coalesce(p_cajaid, '') = '' OR p.cajaid = p_cajaid)
$$;

-- Lineas de pago del dia con el tipo de su emisor (0 efectivo, 1 tarjeta, 2 cheque, 11 deposito a cuenta, 15 extrafinanciamiento).
CREATE OR REPLACE FUNCTION contabilidad.ft_pagodetalle_caja_dia(p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS TABLE(id integer, tipoemisor integer, emisor varchar, monto numeric, numerocuenta varchar, autorizadopor varchar,
              fechacobrocheque date, impuesto_tc numeric, comision_extraf numeric, nombreduenio varchar) LANGUAGE sql STABLE AS $$
    SELECT d.id, coalesce(e.tipoemisor, 0), coalesce(e.descripcion, '')::varchar, coalesce(d.monto, 0), d.numerocuenta::varchar,
           coalesce(d.autorizadopor, d.confirmadopor)::varchar, d.fechacobrocheque, coalesce(d.impuesto_tc, 0), coalesce(d.comision_extraf, 0),
           d.nombreduenio::varchar
      FROM contabilidad.ft_pagos_caja_dia(p_fecha, p_sucursal, p_cajaid) p
      JOIN public.pagodetalle d ON d.numerotransaccion = p.numerotransaccion
      LEFT JOIN public.emisores e ON e.codigoemisor = d.codigoemisor
$$;

-- Resumen calculado de los documentos (liquidacion aun no guardada): id 0.
CREATE OR REPLACE FUNCTION contabilidad.ft_resumen_liquidacion_documentos(p_sucursal varchar, p_fecha date, p_cajaid varchar)
RETURNS TABLE(idliquidacion integer, ingresos numeric, egresos numeric, ventascontado numeric, abonos numeric, otrosingresos numeric,
              gastos numeric, compras numeric, retencion_aval numeric, retencion_bac numeric, retencion_ficohsa numeric,
              retencionimptoventasalestado numeric, totalingresoneto numeric, total_comisiones numeric, retencion_ficohsa_otros numeric)
LANGUAGE plpgsql STABLE AS $$
DECLARE
    v_ventas numeric; v_abonos numeric; v_bac numeric; v_comisiones numeric; v_egresos numeric;
BEGIN
    SELECT coalesce(sum(p.montototal) FILTER (WHERE NOT p.es_recibo), 0), coalesce(sum(p.montototal) FILTER (WHERE p.es_recibo), 0)
      INTO v_ventas, v_abonos FROM contabilidad.ft_pagos_caja_dia(p_fecha, p_sucursal, p_cajaid) p;
    SELECT coalesce(sum(d.impuesto_tc), 0) INTO v_bac FROM contabilidad.ft_pagodetalle_caja_dia(p_fecha, p_sucursal, p_cajaid) d WHERE d.tipoemisor = 1;
    SELECT coalesce(sum(c.comision), 0) INTO v_comisiones FROM public.comisionmecanicos c
     WHERE trim(c.sucursal) = trim(p_sucursal) AND c.fechapago = p_fecha AND coalesce(c.pagado, false) AND NOT coalesce(c.anulada, false)
       AND (coalesce(p_cajaid, '') = '' OR c.cajaid = p_cajaid);
    v_egresos := v_bac + v_comisiones;
    RETURN QUERY SELECT 0, v_ventas + v_abonos, v_egresos, v_ventas, v_abonos, 0::numeric, 0::numeric, 0::numeric, 0::numeric, v_bac,
                        0::numeric, 0::numeric, v_ventas + v_abonos - v_egresos, v_comisiones, 0::numeric;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.v4_sp_devuelve_liquidacion_resumen_sin_num_liquidacion(p_sucursal varchar, p_fecha date, p_cajaid varchar)
RETURNS TABLE(idliquidacion integer, ingresos numeric, egresos numeric, ventascontado numeric, abonos numeric, otrosingresos numeric,
              gastos numeric, compras numeric, retencion_aval numeric, retencion_bac numeric, retencion_ficohsa numeric,
              retencionimptoventasalestado numeric, totalingresoneto numeric, total_comisiones numeric, retencion_ficohsa_otros numeric)
LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.ft_resumen_liquidacion_documentos(p_sucursal, p_fecha, p_cajaid)
$$;

CREATE OR REPLACE FUNCTION contabilidad.v5_sp_devuelve_liquidacion_resumen_sin_num_liquidacion(p_sucursal varchar, p_fecha date, p_cajaid varchar)
RETURNS TABLE(idliquidacion integer, ingresos numeric, egresos numeric, ventascontado numeric, abonos numeric, otrosingresos numeric,
              gastos numeric, compras numeric, retencion_aval numeric, retencion_bac numeric, retencion_ficohsa numeric,
              retencionimptoventasalestado numeric, totalingresoneto numeric, total_comisiones numeric, retencion_ficohsa_otros numeric)
LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.ft_resumen_liquidacion_documentos(p_sucursal, p_fecha, p_cajaid)
$$;

-- Resumen guardado de una liquidacion.
CREATE OR REPLACE FUNCTION contabilidad.v4_sp_devuelve_liquidacion_resumen(p_idliquidacion integer, p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS TABLE(idliquidacion integer, ingresos numeric, egresos numeric, ventascontado numeric, abonos numeric, otrosingresos numeric,
              gastos numeric, compras numeric, retencion_aval numeric, retencion_bac numeric, retencionimptoventasalestado numeric,
              totalingresoneto numeric, retencion_ficohsa numeric, total_comisiones numeric, retencion_ficohsa_otros numeric)
LANGUAGE sql STABLE AS $$
    SELECT l.idliquidacion, l.ingresos, l.egresos, l.ventascontado, l.abonoscxc, l.otrosingresos, l.gastos, l.compras, l.retencion_aval,
           l.retencion_bac, l.retencionimptoventasalestado, l.totalingresoneto, l.retencion_ficohsa, l.total_comisiones, l.retencion_ficohsa_otros
      FROM contabilidad.liquidacion l WHERE l.idliquidacion = p_idliquidacion
$$;

CREATE OR REPLACE FUNCTION contabilidad.ft_obtiene_valor_comisiones_extra_financiamientos(p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(d.comision_extraf), 0) FROM contabilidad.ft_pagodetalle_caja_dia(p_fecha, p_sucursal, p_cajaid) d
$$;

-- Vales de la caja en la fecha (proforma: los aun no ligados a una liquidacion).
CREATE OR REPLACE FUNCTION public.ft_arqueo_cargar_vales(p_caja varchar, p_sucursal varchar, p_fecha date, p_liquidacion_proforma boolean)
RETURNS TABLE(numerotransaccion integer, correlativo integer, fecha date, monto numeric, tipo varchar, nombrejefe varchar,
              nombrecajero varchar, numerocuenta varchar, nombrecorto varchar) LANGUAGE sql STABLE AS $$
    SELECT v.numerotransaccion, coalesce(v.correlativo, v.numerotransaccion), v.fecha, round(v.monto * coalesce(v.tasacambio, 1), 2),
           coalesce(tv.descripcion, '')::varchar, coalesce(v.autorizado, '')::varchar, coalesce(caj.nombrecajero, v.entregado, '')::varchar,
           v.numerocuenta::varchar, coalesce(b.nombrecorto, '')::varchar
      FROM contabilidad.vales v
      LEFT JOIN contabilidad.tipos_de_vale tv ON tv.tipo = v.tipo_vale
      LEFT JOIN public.cajeros caj ON caj.codigocajero = v.cajeroid
      LEFT JOIN public.b_banco b ON b.codigobanco = v.codigobanco
     WHERE v.cajaid = p_caja AND trim(v.sucursal) = trim(p_sucursal) AND v.fecha = p_fecha AND NOT coalesce(v.nulo, false)
       AND (NOT coalesce(p_liquidacion_proforma, false) OR v.idliquidacion IS NULL
            OR EXISTS (SELECT 1 FROM contabilidad.liquidacion l WHERE l.idliquidacion = v.idliquidacion AND l.proforma))
     ORDER BY v.numerotransaccion
$$;

-- Facturas de la caja pagadas con nota de credito y notas de credito emitidas en la caja.
CREATE OR REPLACE FUNCTION public.ft_carga_detalle_facturas_con_nota_credito(p_fecha date, p_sucursal varchar, p_caja varchar)
RETURNS TABLE(numerodocumento varchar, montototal numeric) LANGUAGE sql STABLE AS $$
    SELECT f.numerofactura::varchar, f.total FROM public.facturas f
     WHERE trim(f.sucursal) = trim(p_sucursal) AND f.cajaid = p_caja AND coalesce(f.fechapago, f.fechaemision) = p_fecha
       AND coalesce(f.numeronotacreditoasociada, '') <> '' AND NOT coalesce(f.nula, false)
     ORDER BY 1
$$;

CREATE OR REPLACE FUNCTION public.ft_carga_detalle_notas_credito_arqueo(p_fecha date, p_sucursal varchar, p_caja varchar)
RETURNS TABLE(numerodocumento varchar, montototal numeric) LANGUAGE sql STABLE AS $$
    SELECT n.numeronota::varchar, n.monto FROM public.notascredito n
     WHERE trim(n.sucursal) = trim(p_sucursal) AND n.cajaid = p_caja AND n.fechaemision = p_fecha AND NOT coalesce(n.nula, false)
     ORDER BY 1
$$;

-- ---------------------------------------------------------------- pagos de la liquidacion
-- Formas de pago recibidas en el dia: efectivo (lo contado, p_efectivo), cheques, tarjetas por emisor, depositos a
-- cuenta, extrafinanciamientos, vales de caja de seguridad y la linea de gastos y compras.
CREATE OR REPLACE FUNCTION contabilidad.b_devuelve_pago_liquidacion(p_fecha date, p_sucursal varchar, p_efectivo numeric, p_cajaid varchar)
RETURNS TABLE(pago varchar, monto numeric, deposito boolean, pendiente boolean, numerotransaccion integer, numerocuenta varchar,
              autorizadopor varchar, banco varchar, chequeautorizadopor varchar, fechacobrocheque date, emisor varchar, seleccionar boolean)
LANGUAGE sql STABLE AS $$
    SELECT x.pago::varchar, x.monto, false, true, 0, x.numerocuenta::varchar, x.autorizadopor::varchar, x.banco::varchar,
           x.autorizadopor::varchar, x.fechacobro, x.emisor::varchar, false
      FROM (SELECT 1 AS orden, 0 AS id, 'EFECTIVO' AS pago, coalesce(p_efectivo, 0) AS monto, NULL::varchar AS numerocuenta,
                   NULL::varchar AS autorizadopor, NULL::varchar AS banco, NULL::date AS fechacobro, 'EFECTIVO'::varchar AS emisor
            UNION ALL
            SELECT 2, d.id, 'CHK ' || d.emisor, d.monto, d.numerocuenta, d.autorizadopor, d.emisor, d.fechacobrocheque, d.emisor
              FROM contabilidad.ft_pagodetalle_caja_dia(p_fecha, p_sucursal, p_cajaid) d WHERE d.tipoemisor = 2
            UNION ALL
            SELECT 3, min(d.id), 'TARJETA ' || d.emisor, sum(d.monto), NULL, NULL, NULL, NULL, d.emisor
              FROM contabilidad.ft_pagodetalle_caja_dia(p_fecha, p_sucursal, p_cajaid) d WHERE d.tipoemisor = 1 GROUP BY d.emisor
            UNION ALL
            SELECT 4, d.id, 'DEP ' || d.emisor, d.monto, d.numerocuenta, d.autorizadopor, NULL, NULL, d.emisor
              FROM contabilidad.ft_pagodetalle_caja_dia(p_fecha, p_sucursal, p_cajaid) d WHERE d.tipoemisor = 11
            UNION ALL
            SELECT 5, min(d.id), 'EXTRAFINANCIAMIENTO ' || d.emisor, sum(d.monto), NULL, NULL, NULL, NULL, d.emisor
              FROM contabilidad.ft_pagodetalle_caja_dia(p_fecha, p_sucursal, p_cajaid) d WHERE d.tipoemisor = 15 GROUP BY d.emisor
            UNION ALL
            SELECT 6, 0, 'VALES CAJA DE SEGURIDAD', sum(round(v.monto * coalesce(v.tasacambio, 1), 2)), NULL, NULL, NULL, NULL, 'VALES'
              FROM contabilidad.vales v
             WHERE trim(v.sucursal) = trim(p_sucursal) AND v.fecha = p_fecha AND coalesce(v.tipo_vale, 0) = 0 AND NOT coalesce(v.nulo, false)
               AND (coalesce(p_cajaid, '') = '' OR v.cajaid = p_cajaid)
            HAVING count(*) > 0
            UNION ALL
            SELECT 7, 0, 'GASTOS Y COMPRAS', 0, NULL, NULL, NULL, NULL, 'GASTOS') x
     ORDER BY x.orden, x.id
$$;

-- Toda la sucursal (corte de caja).
CREATE OR REPLACE FUNCTION contabilidad.b_devuelve_pago_liquidacion(p_fecha date, p_sucursal varchar, p_efectivo numeric)
RETURNS TABLE(pago varchar, monto numeric, deposito boolean, pendiente boolean, numerotransaccion integer, numerocuenta varchar,
              autorizadopor varchar, banco varchar, chequeautorizadopor varchar, fechacobrocheque date, emisor varchar, seleccionar boolean)
LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.b_devuelve_pago_liquidacion(p_fecha, p_sucursal, p_efectivo, NULL::varchar)
$$;

CREATE OR REPLACE FUNCTION contabilidad.v2_b_devuelve_pago_liquidacion_(p_fecha date, p_sucursal varchar, p_efectivo numeric, p_cajaid varchar)
RETURNS TABLE(pago varchar, monto numeric, deposito boolean, pendiente boolean, numerotransaccion integer, numerocuenta varchar,
              autorizadopor varchar, banco varchar, chequeautorizadopor varchar, fechacobrocheque date, emisor varchar, seleccionar boolean)
LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.b_devuelve_pago_liquidacion(p_fecha, p_sucursal, p_efectivo, p_cajaid)
$$;

-- Pagos guardados de una liquidacion.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_pagos_liquidacion_(p_idliquidacion integer, p_cajaid varchar)
RETURNS TABLE(idliquidacion integer, fechaliquidacion date, pago varchar, monto numeric, deposito boolean, pendiente boolean,
              numerotransaccion integer, numerocuenta varchar, autorizadopor varchar, banco varchar, chequeautorizadopor varchar,
              fechacobrocheque date, emisor varchar, seleccionar boolean) LANGUAGE sql STABLE AS $$
    SELECT pl.iddetalle, l.fechaliquidacion, pl.pago, pl.monto, pl.deposito, pl.pendiente, coalesce(pl.numerotransaccion, 0),
           pl.numerocuenta, pl.autorizadopor, pl.banco, pl.autorizadopor, pl.fechacobro, pl.pago, false
      FROM contabilidad.pagosliquidacion pl JOIN contabilidad.liquidacion l ON l.idliquidacion = pl.idliquidacion
     WHERE pl.idliquidacion = p_idliquidacion AND (coalesce(p_cajaid, '') = '' OR coalesce(pl.cajaid, l.cajaid) = p_cajaid)
     ORDER BY pl.iddetalle
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_pagos_liquidacion(p_idliquidacion integer)
RETURNS TABLE(idliquidacion integer, fechaliquidacion date, pago varchar, monto numeric, deposito boolean, pendiente boolean,
              numerotransaccion integer, numerocuenta varchar, autorizadopor varchar, banco varchar, chequeautorizadopor varchar,
              fechacobrocheque date, emisor varchar, seleccionar boolean) LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.sp_devuelve_pagos_liquidacion_(p_idliquidacion, NULL::varchar)
$$;

-- Pagos de liquidaciones de la sucursal (y de la caja) que siguen pendientes de depositar. idliquidacion trae el
-- id de la linea (iddetalle), que sp_update_pendientes_liquidacion recibe de vuelta.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_pendientes_liquidacion(p_sucursal varchar, p_cajaid varchar)
RETURNS TABLE(idliquidacion integer, fechaliquidacion date, pago varchar, monto numeric, deposito boolean, pendiente boolean,
              numerotransaccion integer, numerocuenta varchar, autorizadopor varchar, emisor varchar, seleccionar boolean)
LANGUAGE sql STABLE AS $$
    SELECT pl.iddetalle, l.fechaliquidacion, pl.pago, pl.monto, pl.deposito, pl.pendiente, coalesce(pl.numerotransaccion, 0),
           pl.numerocuenta, pl.autorizadopor, pl.pago, false
      FROM contabilidad.pagosliquidacion pl JOIN contabilidad.liquidacion l ON l.idliquidacion = pl.idliquidacion
     WHERE trim(l.sucursal) = trim(p_sucursal) AND pl.pendiente AND coalesce(pl.monto, 0) > 0
       AND (coalesce(p_cajaid, '') = '' OR coalesce(pl.cajaid, l.cajaid) = p_cajaid)
     ORDER BY l.fechaliquidacion, pl.iddetalle
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_pendientes_liquidacion(p_sucursal varchar)
RETURNS TABLE(idliquidacion integer, fechaliquidacion date, pago varchar, monto numeric, deposito boolean, pendiente boolean,
              numerotransaccion integer, numerocuenta varchar, autorizadopor varchar, emisor varchar, seleccionar boolean)
LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.sp_devuelve_pendientes_liquidacion(p_sucursal, NULL::varchar)
$$;

CREATE OR REPLACE FUNCTION contabilidad.v2_sp_devuelve_pendientes_liquidacion(p_sucursal varchar, p_cajaid varchar)
RETURNS TABLE(idliquidacion integer, fechaliquidacion date, pago varchar, monto numeric, deposito boolean, pendiente boolean,
              numerotransaccion integer, numerocuenta varchar, autorizadopor varchar, emisor varchar, seleccionar boolean)
LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.sp_devuelve_pendientes_liquidacion(p_sucursal, p_cajaid)
$$;

-- ---------------------------------------------------------------- guardar, actualizar, deshacer
CREATE OR REPLACE FUNCTION contabilidad.sp_insert_liquidacion_v3(p_fechaliquidacion date, p_sucursal varchar, p_ingresos numeric,
    p_ventascontado numeric, p_abonoscxc numeric, p_otrosingresos numeric, p_egresos numeric, p_compras numeric, p_gastos numeric,
    p_cajaid varchar, p_proforma boolean, p_cod_emp_proforma varchar, p_tot_comisiones_desc_sobre_venta numeric)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    -- Las retenciones no llegan como parametros: salen de los documentos de la caja, como las muestra el arqueo.
    INSERT INTO contabilidad.liquidacion (fecha, fechaliquidacion, sucursal, cajaid, proforma, cerrada, ingresos, ventascontado, abonoscxc,
                                          otrosingresos, egresos, compras, gastos, totalingresoneto, total_comisiones, cod_emp_proforma,
                                          retencion_aval, retencion_bac, retencion_ficohsa, retencion_ficohsa_otros, retencionimptoventasalestado)
    SELECT p_fechaliquidacion, p_fechaliquidacion, p_sucursal, p_cajaid, coalesce(p_proforma, false), NOT coalesce(p_proforma, false),
            coalesce(p_ingresos, 0), coalesce(p_ventascontado, 0), coalesce(p_abonoscxc, 0), coalesce(p_otrosingresos, 0), coalesce(p_egresos, 0),
            coalesce(p_compras, 0), coalesce(p_gastos, 0), coalesce(p_ingresos, 0) - coalesce(p_egresos, 0),
            coalesce(p_tot_comisiones_desc_sobre_venta, 0), p_cod_emp_proforma,
            d.retencion_aval, d.retencion_bac, d.retencion_ficohsa, d.retencion_ficohsa_otros, d.retencionimptoventasalestado
      FROM contabilidad.ft_resumen_liquidacion_documentos(p_sucursal, p_fechaliquidacion, p_cajaid) d
    RETURNING idliquidacion INTO v_id;
    -- Los vales de la caja en la fecha quedan en esta liquidacion.
    UPDATE contabilidad.vales SET idliquidacion = v_id
     WHERE cajaid = p_cajaid AND trim(sucursal) = trim(p_sucursal) AND fecha = p_fechaliquidacion AND idliquidacion IS NULL;
    RETURN v_id;
END $$;

-- Corte de caja de la sucursal: solo el encabezado.
CREATE OR REPLACE FUNCTION contabilidad.sp_insert_liquidacion(p_fecha date, p_sucursal varchar)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO contabilidad.liquidacion (fecha, fechaliquidacion, sucursal, proforma, cerrada)
    VALUES (p_fecha, p_fecha, p_sucursal, false, true) RETURNING idliquidacion INTO v_id;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.sp_insert_pendientes_liquidacion(p_idliquidacion integer, p_monto numeric, p_deposito boolean,
    p_pendiente boolean, p_numerotransaccion integer, p_pago varchar, p_numerocuenta varchar, p_autorizadopor varchar,
    p_fechadepositado date, p_fechacobro date, p_banco varchar, p_cajaid varchar)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO contabilidad.pagosliquidacion (idliquidacion, monto, deposito, pendiente, numerotransaccion, pago, numerocuenta,
                                               autorizadopor, fechadepositado, fechacobro, banco, cajaid)
    VALUES (p_idliquidacion, coalesce(p_monto, 0), coalesce(p_deposito, false), coalesce(p_pendiente, NOT coalesce(p_deposito, false)),
            coalesce(p_numerotransaccion, 0), p_pago, p_numerocuenta, p_autorizadopor,
            CASE WHEN coalesce(p_deposito, false) THEN p_fechadepositado END, p_fechacobro, p_banco, p_cajaid)
    RETURNING iddetalle INTO v_id;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.sp_insert_pendientes_liquidacion(p_idliquidacion integer, p_monto numeric, p_deposito boolean,
    p_pendiente boolean, p_numerotransaccion integer, p_pago varchar, p_numerocuenta varchar, p_autorizadopor varchar, p_fechadepositado date)
RETURNS integer LANGUAGE sql AS $$
    SELECT contabilidad.sp_insert_pendientes_liquidacion(p_idliquidacion, p_monto, p_deposito, p_pendiente, p_numerotransaccion, p_pago,
                                                         p_numerocuenta, p_autorizadopor, p_fechadepositado, NULL::date, NULL::varchar, NULL::varchar)
$$;

-- Libera una linea pendiente con el deposito que la cubre.
CREATE OR REPLACE FUNCTION contabilidad.sp_update_pendientes_liquidacion(p_idliquidacion integer, p_monto numeric, p_deposito boolean,
    p_pendiente boolean, p_numerotransaccion integer, p_iddetalle integer, p_fechadepositado date)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    UPDATE contabilidad.pagosliquidacion
       SET monto = coalesce(p_monto, monto), deposito = coalesce(p_deposito, deposito), pendiente = coalesce(p_pendiente, pendiente),
           numerotransaccion = coalesce(p_numerotransaccion, numerotransaccion), fechadepositado = p_fechadepositado,
           idliquidacionliberado = p_idliquidacion
     WHERE iddetalle = p_iddetalle;
    RETURN p_iddetalle;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.sp_update_liquidacion(p_idliquidacion integer, p_ingresos numeric, p_ventascontado numeric,
    p_abonoscxc numeric, p_otrosingresos numeric, p_egresos numeric, p_compras numeric, p_gastos numeric)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    UPDATE contabilidad.liquidacion
       SET ingresos = coalesce(p_ingresos, 0), ventascontado = coalesce(p_ventascontado, 0), abonoscxc = coalesce(p_abonoscxc, 0),
           otrosingresos = coalesce(p_otrosingresos, 0), egresos = coalesce(p_egresos, 0), compras = coalesce(p_compras, 0),
           gastos = coalesce(p_gastos, 0), totalingresoneto = coalesce(p_ingresos, 0) - coalesce(p_egresos, 0)
     WHERE idliquidacion = p_idliquidacion;
    RETURN p_idliquidacion;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.sp_insert_liquidacion_detalle(p_idliquidacion integer, p_ventascontado numeric, p_ventascredito numeric,
    p_abonos numeric, p_cheques numeric, p_depositos numeric, p_vales numeric, p_tarjetacredito numeric, p_gastos numeric, p_compras numeric,
    p_chkdepositados numeric, p_valdepositados numeric)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO contabilidad.liquidaciondetalle (idliquidacion, ventascontado, ventascredito, abonos, cheques, depositos, vales, tarjetacredito,
                                                 gastosycompras, compras, chkdepositados, valdepositados)
    VALUES (p_idliquidacion, coalesce(p_ventascontado, 0), coalesce(p_ventascredito, 0), coalesce(p_abonos, 0), coalesce(p_cheques, 0),
            coalesce(p_depositos, 0), coalesce(p_vales, 0), coalesce(p_tarjetacredito, 0), coalesce(p_gastos, 0), coalesce(p_compras, 0),
            coalesce(p_chkdepositados, 0), coalesce(p_valdepositados, 0));
    UPDATE contabilidad.liquidacion SET ventascontado = coalesce(p_ventascontado, 0), abonoscxc = coalesce(p_abonos, 0),
           ingresos = coalesce(p_ventascontado, 0) + coalesce(p_abonos, 0), gastos = coalesce(p_gastos, 0), compras = coalesce(p_compras, 0),
           egresos = coalesce(p_gastos, 0) + coalesce(p_compras, 0),
           totalingresoneto = coalesce(p_ventascontado, 0) + coalesce(p_abonos, 0) - coalesce(p_gastos, 0) - coalesce(p_compras, 0)
     WHERE idliquidacion = p_idliquidacion;
    RETURN p_idliquidacion;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.sp_update_liquidacion_detalle(p_idliquidacion integer, p_ventascontado numeric, p_ventascredito numeric,
    p_abonos numeric, p_cheques numeric, p_depositos numeric, p_vales numeric, p_tarjetacredito numeric, p_gastos numeric, p_compras numeric,
    p_chkdepositados numeric, p_valdepositados numeric)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM contabilidad.liquidaciondetalle WHERE idliquidacion = p_idliquidacion;
    RETURN contabilidad.sp_insert_liquidacion_detalle(p_idliquidacion, p_ventascontado, p_ventascredito, p_abonos, p_cheques, p_depositos,
                                                      p_vales, p_tarjetacredito, p_gastos, p_compras, p_chkdepositados, p_valdepositados);
END $$;

CREATE OR REPLACE FUNCTION contabilidad.ft_actualizar_auditor_liquidacion(p_id_liquidacion integer, p_emp_audito_liquidacion varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE contabilidad.liquidacion SET cod_emp_audito = p_emp_audito_liquidacion, fechaauditado = now() WHERE idliquidacion = p_id_liquidacion;
    RETURN FOUND;
END $$;

-- Liga los documentos de la caja en la fecha (vales) a la liquidacion proforma.
CREATE OR REPLACE FUNCTION public.ft_actualizar_documentos_liquidacion_proforma(p_liquidacion_proforma_id integer, p_caja_id varchar,
    p_sucursal varchar, p_fecha_liquidacion date)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE contabilidad.vales SET idliquidacion = p_liquidacion_proforma_id
     WHERE cajaid = p_caja_id AND trim(sucursal) = trim(p_sucursal) AND fecha = p_fecha_liquidacion
       AND (idliquidacion IS NULL OR idliquidacion = p_liquidacion_proforma_id);
    RETURN true;
END $$;

-- Borra la liquidacion (si no esta contabilizada) con sus pagos, desglose y totales; libera sus vales.
CREATE OR REPLACE FUNCTION contabilidad.sp_deshacer_liquidacion(p_idliquidacion integer, p_sucursal varchar, p_fecha date, p_cajaid varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM contabilidad.liquidacion WHERE idliquidacion = p_idliquidacion AND contabilizada) THEN
        RAISE EXCEPTION 'La liquidacion % ya fue contabilizada', p_idliquidacion;
    END IF;
    UPDATE contabilidad.pagosliquidacion SET deposito = false, pendiente = true, numerotransaccion = 0, fechadepositado = NULL,
           idliquidacionliberado = NULL
     WHERE idliquidacionliberado = p_idliquidacion AND idliquidacion <> p_idliquidacion;
    DELETE FROM contabilidad.pagosliquidacion WHERE idliquidacion = p_idliquidacion;
    DELETE FROM contabilidad.detalleefectivoliquidacion WHERE idliquidacion = p_idliquidacion;
    DELETE FROM contabilidad.liquidaciondetalle WHERE idliquidacion = p_idliquidacion;
    UPDATE contabilidad.vales SET idliquidacion = NULL WHERE idliquidacion = p_idliquidacion;
    DELETE FROM contabilidad.liquidacion WHERE idliquidacion = p_idliquidacion AND trim(sucursal) = trim(p_sucursal)
       AND fechaliquidacion = p_fecha AND (p_cajaid IS NULL OR cajaid = p_cajaid);
    RETURN FOUND;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.sp_deshacer_liquidacion(p_idliquidacion integer, p_sucursal varchar, p_fecha date)
RETURNS boolean LANGUAGE sql AS $$
    SELECT contabilidad.sp_deshacer_liquidacion(p_idliquidacion, p_sucursal, p_fecha, NULL::varchar)
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_deshacer_liquidacion_proforma(p_idliquidacion integer, p_sucursal varchar, p_fecha date)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM contabilidad.liquidacion WHERE idliquidacion = p_idliquidacion AND proforma) THEN
        RAISE EXCEPTION 'La liquidacion % no es proforma', p_idliquidacion;
    END IF;
    RETURN contabilidad.sp_deshacer_liquidacion(p_idliquidacion, p_sucursal, p_fecha, NULL::varchar);
END $$;

-- ---------------------------------------------------------------- subreportes de la liquidacion
-- Una seccion de la liquidacion de la caja (o de toda la sucursal con p_cajaid nulo) en la fecha:
--  1 ingresos, 2 egresos, 3 ingreso neto (de las liquidaciones guardadas; si no hay, de los documentos),
--  4 tarjetas, 5 efectivo contado, 6 vales de caja de seguridad, 7 depositos a cuenta, 8 cheques (de los documentos),
--  9 gran total (4..8), 10 diferencia (9 - 3). montototal va en la ultima linea de cada seccion.
CREATE OR REPLACE FUNCTION contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(p_sucursal varchar, p_fechaliquidacion date,
    p_tiporeporte integer, p_idliquidacion integer, p_cajaid varchar)
RETURNS TABLE(idtipo integer, descripcion1 varchar, descripcion2 varchar, montodetallado numeric, montototal numeric, fechacobro date,
              autorizadopor varchar, banco varchar) LANGUAGE plpgsql STABLE AS $$
DECLARE
    r record;
    v_hay boolean;
    v_neto numeric;
    v_total numeric;
BEGIN
    SELECT count(*) > 0 AS hay, coalesce(sum(l.ingresos), 0) AS ingresos, coalesce(sum(l.ventascontado), 0) AS ventas, coalesce(sum(l.abonoscxc), 0) AS abonos,
           coalesce(sum(l.otrosingresos), 0) AS otros, coalesce(sum(l.compras), 0) AS compras, coalesce(sum(l.gastos), 0) AS gastos,
           coalesce(sum(l.retencion_ficohsa), 0) AS ficohsa, coalesce(sum(l.retencion_bac), 0) AS bac,
           coalesce(sum(l.retencion_ficohsa_otros), 0) AS ficohsaotros, coalesce(sum(l.retencionimptoventasalestado), 0) AS estado,
           coalesce(sum(l.total_comisiones), 0) AS comisiones, coalesce(sum(l.egresos), 0) AS egresos
      INTO r FROM contabilidad.liquidacion l
     WHERE trim(l.sucursal) = trim(p_sucursal) AND l.fechaliquidacion = p_fechaliquidacion
       AND (coalesce(p_cajaid, '') = '' OR l.cajaid = p_cajaid);
    v_hay := r.hay;
    IF NOT v_hay THEN
        SELECT true AS hay, d.ingresos, d.ventascontado AS ventas, d.abonos, d.otrosingresos AS otros, d.compras, d.gastos,
               d.retencion_ficohsa AS ficohsa, d.retencion_bac AS bac, d.retencion_ficohsa_otros AS ficohsaotros,
               d.retencionimptoventasalestado AS estado, d.total_comisiones AS comisiones, d.egresos
          INTO r FROM contabilidad.ft_resumen_liquidacion_documentos(p_sucursal, p_fechaliquidacion, p_cajaid) d;
    END IF;
    v_neto := r.ingresos - r.egresos;

    IF p_tiporeporte IN (1, 2, 3) THEN
        RETURN QUERY
        WITH lineas(orden, tipo, descripcion, monto) AS (VALUES
            (1, 1, 'VENTAS CONTADO', r.ventas), (2, 1, 'ABONOS CXC', r.abonos), (3, 1, 'OTROS INGRESOS', r.otros),
            (1, 2, 'COMPRAS', r.compras), (2, 2, 'GASTOS', r.gastos), (3, 2, 'RETENCION ISV FICOHSA', r.ficohsa),
            (4, 2, 'RETENCION ISV BAC', r.bac), (5, 2, 'RETENCION ISV FICOHSA OTROS', r.ficohsaotros),
            (6, 2, 'IMPUESTO RETENIDO POR VENTAS AL ESTADO', r.estado), (7, 2, 'COMISIONES Y DESCUENTO SOBRE VENTA', r.comisiones),
            (1, 3, 'TOTAL INGRESO NETO', v_neto))
        SELECT 0, l.descripcion::varchar, ''::varchar, CASE WHEN p_tiporeporte = 3 THEN NULL ELSE l.monto END,
               CASE WHEN l.orden = max(l.orden) OVER () THEN CASE WHEN p_tiporeporte = 3 THEN v_neto ELSE sum(l.monto) OVER () END END,
               NULL::date, ''::varchar, ''::varchar
          FROM lineas l WHERE l.tipo = p_tiporeporte ORDER BY l.orden;
        RETURN;
    END IF;

    IF p_tiporeporte IN (9, 10) THEN
        SELECT coalesce(sum(s.montodetallado), 0) INTO v_total FROM (
            SELECT x.montodetallado FROM contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(p_sucursal, p_fechaliquidacion, 4, p_idliquidacion, p_cajaid) x
            UNION ALL SELECT x.montodetallado FROM contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(p_sucursal, p_fechaliquidacion, 5, p_idliquidacion, p_cajaid) x
            UNION ALL SELECT x.montodetallado FROM contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(p_sucursal, p_fechaliquidacion, 6, p_idliquidacion, p_cajaid) x
            UNION ALL SELECT x.montodetallado FROM contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(p_sucursal, p_fechaliquidacion, 7, p_idliquidacion, p_cajaid) x
            UNION ALL SELECT x.montodetallado FROM contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(p_sucursal, p_fechaliquidacion, 8, p_idliquidacion, p_cajaid) x) s;
        IF p_tiporeporte = 9 THEN
            RETURN QUERY SELECT 0, 'GRAN TOTAL DE INGRESOS NETOS'::varchar, ''::varchar, NULL::numeric, v_total, NULL::date, ''::varchar, ''::varchar;
        ELSE
            RETURN QUERY SELECT 0, 'DIFERENCIA'::varchar, ''::varchar, NULL::numeric, v_total - v_neto, NULL::date, ''::varchar, ''::varchar;
        END IF;
        RETURN;
    END IF;

    RETURN QUERY
    WITH lineas AS (
        SELECT 0 AS idtipo, d.id AS orden, d.emisor AS descripcion1, coalesce(d.nombreduenio, '') AS descripcion2, d.monto,
               NULL::date AS fechacobro, '' AS autorizadopor, d.emisor AS banco
          FROM contabilidad.ft_pagodetalle_caja_dia(p_fechaliquidacion, p_sucursal, p_cajaid) d
         WHERE p_tiporeporte = 4 AND d.tipoemisor IN (1, 15)
        UNION ALL
        SELECT e.idtipo, e.idtipo, e.descripcion, '', sum(de.monto), NULL::date, '', ''
          FROM contabilidad.detalleefectivoliquidacion de
          JOIN contabilidad.liquidacion l ON l.idliquidacion = de.idliquidacion
          JOIN contabilidad.desglosedelefectivo e ON e.idtipo = de.idtipo
         WHERE p_tiporeporte = 5 AND trim(l.sucursal) = trim(p_sucursal) AND l.fechaliquidacion = p_fechaliquidacion
           AND (coalesce(p_cajaid, '') = '' OR l.cajaid = p_cajaid)
         GROUP BY e.idtipo, e.descripcion
        UNION ALL
        SELECT 0, v.numerotransaccion, 'VALE ' || coalesce(v.correlativo, v.numerotransaccion), coalesce(v.numerocuenta, ''),
               round(v.monto * coalesce(v.tasacambio, 1), 2), NULL::date, coalesce(v.autorizado, ''), coalesce(b.nombrecorto, '')
          FROM contabilidad.vales v LEFT JOIN public.b_banco b ON b.codigobanco = v.codigobanco
         WHERE p_tiporeporte = 6 AND trim(v.sucursal) = trim(p_sucursal) AND v.fecha = p_fechaliquidacion AND coalesce(v.tipo_vale, 0) = 0
           AND NOT coalesce(v.nulo, false) AND (coalesce(p_cajaid, '') = '' OR v.cajaid = p_cajaid)
        UNION ALL
        SELECT 0, d.id, d.emisor, coalesce(d.numerocuenta, ''), d.monto, NULL::date, coalesce(d.autorizadopor, ''), d.emisor
          FROM contabilidad.ft_pagodetalle_caja_dia(p_fechaliquidacion, p_sucursal, p_cajaid) d
         WHERE p_tiporeporte = 7 AND d.tipoemisor = 11
        UNION ALL
        SELECT 0, d.id, coalesce(d.numerocuenta, ''), coalesce(d.nombreduenio, ''), d.monto, d.fechacobrocheque, coalesce(d.autorizadopor, ''), d.emisor
          FROM contabilidad.ft_pagodetalle_caja_dia(p_fechaliquidacion, p_sucursal, p_cajaid) d
         WHERE p_tiporeporte = 8 AND d.tipoemisor = 2)
    SELECT l.idtipo, l.descripcion1::varchar, l.descripcion2::varchar, l.monto,
           CASE WHEN row_number() OVER (ORDER BY l.orden) = count(*) OVER () THEN sum(l.monto) OVER () END,
           l.fechacobro, l.autorizadopor::varchar, l.banco::varchar
      FROM lineas l ORDER BY l.orden;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.v2_sp_subreportesliquidacion_nuevo(p_sucursal varchar, p_fechaliquidacion date,
    p_tiporeporte integer, p_idliquidacion integer, p_cajaid varchar)
RETURNS TABLE(idtipo integer, descripcion1 varchar, descripcion2 varchar, montodetallado numeric, montototal numeric, fechacobro date,
              autorizadopor varchar, banco varchar) LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(p_sucursal, p_fechaliquidacion, p_tiporeporte, p_idliquidacion, p_cajaid)
$$;

-- Cheques de la liquidacion (toda la sucursal).
CREATE OR REPLACE FUNCTION contabilidad.sp_subreportesliquidacion_cheques(p_sucursal varchar, p_fechaliquidacion date,
    p_tiporeporte integer, p_idliquidacion integer)
RETURNS TABLE(banco varchar, descripcion1 varchar, descripcion2 varchar, fechacobro date, montodetallado numeric, montototal numeric)
LANGUAGE sql STABLE AS $$
    SELECT x.banco, x.descripcion1, x.descripcion2, x.fechacobro, x.montodetallado, x.montototal
      FROM contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(p_sucursal, p_fechaliquidacion, 8, p_idliquidacion,
               (SELECT l.cajaid FROM contabilidad.liquidacion l WHERE l.idliquidacion = p_idliquidacion)) x
$$;

CREATE OR REPLACE FUNCTION contabilidad.ft_cargar_elaborado_por_auditado_por_en_liquidacion(p_liquidacion_id integer)
RETURNS TABLE(elaboradopor varchar, auditadopor varchar) LANGUAGE sql STABLE AS $$
    SELECT coalesce(trim(ep.primernombre || ' ' || ep.primerapellido), '')::varchar, coalesce(trim(ea.primernombre || ' ' || ea.primerapellido), '')::varchar
      FROM contabilidad.liquidacion l
      LEFT JOIN planilla.empleados ep ON ep.codigoempleado = l.cod_emp_proforma
      LEFT JOIN planilla.empleados ea ON ea.codigoempleado = l.cod_emp_audito
     WHERE l.idliquidacion = p_liquidacion_id
$$;

-- Facturas al credito, notas de debito y notas de credito de la sucursal en la fecha, y el total.
CREATE OR REPLACE FUNCTION public.ft_detalle_liquidacion_cobros_credito(p_fecha date, p_sucursal varchar)
RETURNS TABLE(facturascredito numeric, notasdebito numeric, notascredito numeric, total numeric) LANGUAGE sql STABLE AS $$
    SELECT x.f, x.d, x.c, x.f + x.d - x.c FROM (
        SELECT (SELECT coalesce(sum(f.total), 0) FROM public.facturas f WHERE trim(f.sucursal) = trim(p_sucursal) AND f.fechaemision = p_fecha
                   AND f.tipofactura = 2 AND NOT coalesce(f.nula, false)) AS f,
               (SELECT coalesce(sum(n.monto), 0) FROM public.notasdebito n WHERE trim(n.sucursal) = trim(p_sucursal) AND n.fechaemision = p_fecha) AS d,
               (SELECT coalesce(sum(n.monto), 0) FROM public.notascredito n WHERE trim(n.sucursal) = trim(p_sucursal) AND n.fechaemision = p_fecha
                   AND NOT coalesce(n.nula, false)) AS c) x
$$;

-- ---------------------------------------------------------------- corte de caja de la sucursal
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_ventas_abonos(p_fecha date, p_sucursal varchar)
RETURNS TABLE(ventas numeric, abonos numeric, valor1 numeric, valor2 numeric, valor3 numeric) LANGUAGE sql STABLE AS $$
    SELECT d.ventascontado, d.abonos, c.facturascredito, c.notasdebito, c.notascredito
      FROM contabilidad.ft_resumen_liquidacion_documentos(p_sucursal, p_fecha, NULL::varchar) d,
           public.ft_detalle_liquidacion_cobros_credito(p_fecha, p_sucursal) c
$$;

-- Facturas de contado que entraron a caja en la fecha.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_facturas_entran(p_fecha date, p_sucursal varchar)
RETURNS TABLE(tipo varchar, numerofactura varchar, descripcion varchar, total numeric) LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN f.tipofactura = 2 THEN 'CREDITO' ELSE 'CONTADO' END::varchar, f.numerofactura::varchar,
           coalesce(f.nombrecliente, '')::varchar, f.total
      FROM public.facturas f
     WHERE trim(f.sucursal) = trim(p_sucursal) AND coalesce(f.fechapago, f.fechaemision) = p_fecha AND NOT coalesce(f.nula, false)
       AND NOT coalesce(f.pendiente, false)
     ORDER BY f.numerofactura
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_desglose_vales(p_fecha date, p_sucursal varchar)
RETURNS TABLE(tipo integer, descripcion varchar, total numeric) LANGUAGE sql STABLE AS $$
    SELECT coalesce(v.tipo_vale, 0), coalesce(t.descripcion, 'VALES')::varchar, sum(round(v.monto * coalesce(v.tasacambio, 1), 2))
      FROM contabilidad.vales v LEFT JOIN contabilidad.tipos_de_vale t ON t.tipo = v.tipo_vale
     WHERE trim(v.sucursal) = trim(p_sucursal) AND v.fecha = p_fecha AND NOT coalesce(v.nulo, false)
     GROUP BY 1, 2 ORDER BY 1
$$;

-- Documentos del dia por tipo de emisor (1 tarjetas): una linea por emisor.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_documento(p_fecha date, p_sucursal varchar, p_tipo integer)
RETURNS TABLE(descripcion varchar, monto numeric) LANGUAGE sql STABLE AS $$
    SELECT d.emisor, sum(d.monto) FROM contabilidad.ft_pagodetalle_caja_dia(p_fecha, p_sucursal, NULL::varchar) d
     WHERE d.tipoemisor = p_tipo GROUP BY d.emisor ORDER BY d.emisor
$$;

-- ---------------------------------------------------------------- vale de banco (rptVales)
CREATE OR REPLACE FUNCTION contabilidad.v2_ft_datos_reporte_vale(p_transaccion_id integer)
RETURNS TABLE(numerotransaccion integer, tipo varchar, monto numeric, fecha date, numerocuenta varchar, banco varchar, entregado varchar,
              autorizado varchar, caja varchar, tasacambio numeric, correlativo integer, descripcion varchar, tipo_vale varchar, moneda varchar)
LANGUAGE sql STABLE AS $$
    SELECT v.numerotransaccion, coalesce(tv.descripcion, 'LEMPIRAS')::varchar, v.monto, v.fecha, v.numerocuenta::varchar,
           coalesce(b.bancodescripcion, '')::varchar, coalesce(v.entregado, '')::varchar, coalesce(v.autorizado, '')::varchar,
           coalesce(c.nombrecaja, v.cajaid, '')::varchar, coalesce(v.tasacambio, 1), coalesce(v.correlativo, v.numerotransaccion),
           coalesce(v.descripcion, '')::varchar, coalesce(t.descripcion, '')::varchar, coalesce(tv.nombrecorto, 'LPS')::varchar
      FROM contabilidad.vales v
      LEFT JOIN contabilidad.tipovale tv ON tv.tipo = v.tipo
      LEFT JOIN contabilidad.tipos_de_vale t ON t.tipo = v.tipo_vale
      LEFT JOIN public.b_banco b ON b.codigobanco = v.codigobanco
      LEFT JOIN public.caja c ON c.cajaid = v.cajaid
     WHERE v.numerotransaccion = p_transaccion_id
$$;

-- ---------------------------------------------------------------- recibos
-- Recibo de un cliente de credito: nulo, numero, recuperado, sucursal, cuenta, fecha, monto, procesado
-- contablemente, pendiente, fecha liberado, nombre.
CREATE TABLE IF NOT EXISTS public.recibos (numerorecibo varchar(30));
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS fechaliberado date;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS recuperado boolean DEFAULT false;

CREATE OR REPLACE FUNCTION public.ft_get_clientecredito_recibos(p_numerorecibo varchar, p_sucursal varchar)
RETURNS TABLE(numerorecibo varchar, sucursal varchar, cuentacredito varchar, fechaemision date, monto numeric, procesadocontablemente boolean,
              pendiente boolean, fechaliberado date, nombre varchar, nulo boolean) LANGUAGE sql STABLE AS $$
    SELECT r.numerorecibo::varchar, r.sucursal::varchar, coalesce(r.cuentacredito, '')::varchar, r.fechaemision, coalesce(r.monto, 0),
           coalesce(r.procesadocontablemente, false), coalesce(r.pendiente, false), coalesce(r.fechaliberado, r.fechaemision),
           coalesce(r.nombrecliente, '')::varchar, coalesce(r.nulo, false)
      FROM public.recibos r WHERE r.numerorecibo = p_numerorecibo AND trim(r.sucursal) = trim(p_sucursal)
$$;

-- Siguiente numero de recibo de la sucursal (sucursal-correlativo de 8 digitos).
CREATE OR REPLACE FUNCTION public.sp_obtener_numerorecibo(p_sucursal varchar)
RETURNS varchar LANGUAGE plpgsql AS $$
DECLARE v integer;
BEGIN
    INSERT INTO public.correlativos_recibos (sucursal, ultimo) VALUES (trim(p_sucursal), 1)
    ON CONFLICT (sucursal) DO UPDATE SET ultimo = public.correlativos_recibos.ultimo + 1
    RETURNING ultimo INTO v;
    RETURN trim(p_sucursal) || '-' || lpad(v::text, 8, '0');
END $$;

-- Recibo de deducciones de planilla: encabezado y una linea por deduccion abonada (rebaja su saldo).
CREATE OR REPLACE FUNCTION planilla.sp_insert_encabezado_recibo(p_numerorecibo varchar, p_sucursal varchar, p_fechaemision date, p_monto numeric,
    p_codigoemisor varchar, p_tiporecibo integer, p_concepto varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO planilla.recibos_deducciones (numerorecibo, sucursal, fechaemision, monto, codigoemisor, tiporecibo, concepto)
    VALUES (p_numerorecibo, p_sucursal, p_fechaemision, p_monto, p_codigoemisor, p_tiporecibo, p_concepto);
    RETURN true;
END $$;

CREATE OR REPLACE FUNCTION planilla.sp_insert_detalle_recibo(p_numerorecibo varchar, p_iddeduccion integer, p_montoabonado numeric, p_sucursal varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO planilla.recibos_deducciones_detalle (numerorecibo, sucursal, iddeduccion, montoabonado)
    VALUES (p_numerorecibo, p_sucursal, p_iddeduccion, p_montoabonado);
    UPDATE planilla.deducciones SET saldo = coalesce(saldo, 0) - coalesce(p_montoabonado, 0) WHERE iddeduccion = p_iddeduccion;
    RETURN true;
END $$;
