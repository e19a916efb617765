-- Retenciones de ISR, partidas contables (ajustes, partida de ventas del dia), catalogo de
-- cuentas y relacion de cuentas bancarias con cuentas contables.
CREATE SCHEMA IF NOT EXISTS contabilidad;

-- ---------------------------------------------------------------- columnas que usan estas pantallas
ALTER TABLE public.localidades ADD COLUMN IF NOT EXISTS rtn varchar(20) DEFAULT '';
ALTER TABLE public.proveedores ADD COLUMN IF NOT EXISTS direccion varchar(250) DEFAULT '';

ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS fechacreada date DEFAULT current_date;
ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS divisionid varchar(5);
ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS clasificacionid varchar(5);
ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS subclasificacionid varchar(5);
ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS cuentaid varchar(5);
ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS subcuenta varchar(5);
ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS cuentamayor boolean DEFAULT false;

-- Documentos del dia que entran a la partida de ventas: quedan marcados con la partida que los contabilizo.
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS fechaprocesadocontable date;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS numeropartida integer;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS facturapendiente boolean DEFAULT false;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS fechaprocesadocontable date;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS numeropartida integer;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS fechaprocesadocontable date;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS numeropartida integer;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS fechaprocesadocontable date;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS numeropartida integer;
-- La partida de ventas nombra el numero de la nota como numeronotacredito.
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS numeronotacredito varchar(30) GENERATED ALWAYS AS (numeronota) STORED;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS numeropartida integer;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS fechaprocesadocontablemente date;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS numeropartida integer;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS fechaprocesadocontablemente date;

-- Formas de pago de los documentos de caja que aun no se contabilizan (se borran al dejar un documento pendiente).
CREATE TABLE IF NOT EXISTS public.pago (
    id serial PRIMARY KEY,
    numerodocumento varchar(30),
    sucursal varchar(5),
    tipodocumentoref varchar(10),
    firma_factura_credito varchar(30),
    monto numeric(14,2) DEFAULT 0,
    procesadocontablemente boolean DEFAULT false
);

-- Tipos de partida; ajuste marca los que salen en la consulta de ajustes.
CREATE TABLE IF NOT EXISTS contabilidad.tipopartida (
    tipo_partida varchar(10) PRIMARY KEY,
    descripcion varchar(60) NOT NULL,
    ajuste boolean NOT NULL DEFAULT false
);

-- ---------------------------------------------------------------- retenciones de ISR
CREATE OR REPLACE FUNCTION public.ft_cargar_porcentajes_de_isr()
RETURNS TABLE (id integer, descripcion varchar, porcentaje numeric) LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY p.porcentaje))::integer, p.descripcion, p.porcentaje
      FROM public.porcentajes_isr p ORDER BY p.porcentaje;
$$;

-- Tipos del reporte DET: la tasa que se muestra y la cuenta del ISR retenido que la identifica.
CREATE OR REPLACE FUNCTION public.ft_cargar_porcentajes_reporte_isr_det()
RETURNS TABLE (porcentaje varchar, cuenta varchar) LANGUAGE sql STABLE AS $$
    SELECT (p.porcentaje::text || '% ' || p.descripcion)::varchar, p.cuentaisr::varchar
      FROM public.porcentajes_isr p ORDER BY p.porcentaje;
$$;

-- Comprobantes no anulados del rango; p_tipo vacio = todos, si no la cuenta del ISR de su tasa.
CREATE OR REPLACE FUNCTION public.v2_rpt_detalle_retenciones_isr(p_desde date, p_hasta date, p_tipo varchar)
RETURNS TABLE (tipodocumento varchar, rtn varchar, nombreempresa varchar, numerodocumento varchar, fecha date,
               baseretencion numeric, impuestoretenido numeric, descripcionimpuesto varchar, comprobanteid integer)
LANGUAGE sql STABLE AS $$
    SELECT c.tipodocumento::varchar, pr.rtn::varchar, pr.nombre::varchar, c.numerodocumento::varchar, c.fechahoraemision::date,
           c.montobaseretencion, c.monto, coalesce(p.descripcion, c.porcentaje::text || '%')::varchar, c.comprobanteid
      FROM public.comprobante_isr c
      LEFT JOIN public.proveedores pr ON pr.codigoproveedor = c.codigoproveedor
      LEFT JOIN public.porcentajes_isr p ON p.porcentaje = c.porcentaje
     WHERE NOT c.nulo AND c.fechahoraemision::date BETWEEN p_desde AND p_hasta
       AND (coalesce(p_tipo, '') = '' OR coalesce(c.cuentaisr, p.cuentaisr) = p_tipo)
     ORDER BY c.fechahoraemision, c.comprobanteid;
$$;

-- Datos del comprobante impreso; valor_retenido_en_letras lleva el domicilio del proveedor (la etiqueta del
-- reporte junto a ese campo es "Domicilio:"; el monto en letras lo arma el reporte).
CREATE OR REPLACE FUNCTION public.v3_sp_rpt_comprobante_retencion_isr(p_comprobanteid integer)
RETURNS TABLE (numerodocumento varchar, nombreproveedor varchar, comprobanteid integer, rtnallas varchar, rtnproveedor varchar,
               valor_retenido numeric, fecha date, valor_retenido_en_letras varchar, porcentaje_retencion varchar,
               dei_cai varchar, dei_fecha_emision date, dei_numero_documento varchar, dei_cai_comprobante varchar,
               dei_fecha_limite_autorizacion date, dei_rango_autorizado_inicio varchar, dei_rango_autorizado_fin varchar)
LANGUAGE sql STABLE AS $$
    SELECT c.numerodocumento::varchar, pr.nombre::varchar, c.comprobanteid, coalesce(l.rtn, '')::varchar, pr.rtn::varchar,
           c.monto, c.fechahoraemision::date, coalesce(pr.direccion, '')::varchar, (c.porcentaje::text || '%')::varchar,
           c.dei_cai_referencia::varchar, c.dei_fechaemision_factura_referencia, c.dei_numero_documento::varchar,
           c.dei_cai_comprobante::varchar, c.dei_fecha_limite_autorizacion, c.dei_rango_inicio::varchar, c.dei_rango_fin::varchar
      FROM public.comprobante_isr c
      LEFT JOIN public.proveedores pr ON pr.codigoproveedor = c.codigoproveedor
      LEFT JOIN public.localidades l ON l.sucursal = c.sucursal
     WHERE c.comprobanteid = p_comprobanteid;
$$;

-- Saldos por pagar del proveedor con las columnas del reparto del pago (abono en cero, nuevo saldo = saldo).
DROP FUNCTION IF EXISTS public.sp_devuelve_saldos_cxp(varchar);
CREATE OR REPLACE FUNCTION public.sp_devuelve_saldos_cxp(p_codigoproveedor varchar)
RETURNS TABLE (numerodocumento varchar, tipodocumento varchar, saldo numeric, abono numeric, nuevosaldo numeric) LANGUAGE sql AS $$
    SELECT s.numerodocumento, s.tipodocumento, s.saldo, 0::numeric, s.saldo
      FROM (SELECT c.numerodocumento, c.tipodocumento, c.fechaemision, c.cargo - coalesce((SELECT sum(a.credito) FROM public.movimientoscxp a
                   WHERE a.codigoproveedor = c.codigoproveedor AND a.numerodocumentoref = c.numerodocumento), 0) AS saldo
              FROM public.movimientoscxp c
             WHERE c.codigoproveedor = p_codigoproveedor AND c.cargo > 0) s
     WHERE s.saldo > 0
     ORDER BY s.fechaemision, s.numerodocumento;
$$;

-- ---------------------------------------------------------------- partidas
-- Lineas de una partida con la fecha y el concepto del encabezado (los imprime RptPartidaVenta).
DROP FUNCTION IF EXISTS contabilidad.sp_devuelve_detalle_partida(integer, integer);
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_detalle_partida(p_numeropartida integer, p_codigomoneda integer)
RETURNS TABLE (codigocuenta varchar, descripcion varchar, sucursal varchar, depto integer, debe numeric, haber numeric,
               numeropartida integer, excenta boolean, fecha date, concepto varchar)
LANGUAGE sql AS $$
    SELECT d.codigocuenta, c.nombre, d.sucursal, d.depto, d.debe, d.haber, d.numeropartida, d.excenta, p.fecha, p.concepto
    FROM contabilidad.partidadetalle d
    JOIN contabilidad.partida p ON p.numeropartida = d.numeropartida
    LEFT JOIN contabilidad.cuentas c ON c.codigocuenta = d.codigocuenta
    WHERE d.numeropartida = p_numeropartida
    ORDER BY d.id;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_update_partida(p_numeropartida integer, p_fecha date, p_concepto varchar, p_tipopartida varchar, p_sucursal varchar)
RETURNS integer LANGUAGE sql AS $$
    UPDATE contabilidad.partida SET fecha = p_fecha, concepto = p_concepto, tipo_partida = p_tipopartida, sucursal = p_sucursal
     WHERE numeropartida = p_numeropartida RETURNING numeropartida;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_delete_partida(p_numeropartida integer)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM contabilidad.partidadetalle WHERE numeropartida = p_numeropartida;
    DELETE FROM contabilidad.partida WHERE numeropartida = p_numeropartida;
    RETURN p_numeropartida;
END $$;

-- Libro de operaciones de diario (rptOperacionesdeDiario): lineas de las partidas no nulas del rango.
CREATE OR REPLACE FUNCTION contabilidad.sp_libro_operaciones_diario(p_desde date, p_hasta date)
RETURNS TABLE (numeropartida integer, fecha date, concepto varchar, codigocuenta varchar, descripcion varchar, debe numeric, haber numeric)
LANGUAGE sql STABLE AS $$
    SELECT p.numeropartida, p.fecha, p.concepto, d.codigocuenta, c.nombre, d.debe, d.haber
      FROM contabilidad.partida p
      JOIN contabilidad.partidadetalle d ON d.numeropartida = p.numeropartida
      LEFT JOIN contabilidad.cuentas c ON c.codigocuenta = d.codigocuenta
     WHERE NOT coalesce(p.nula, false) AND p.fecha BETWEEN p_desde AND p_hasta
     ORDER BY p.fecha, p.numeropartida, d.id;
$$;

-- ---------------------------------------------------------------- consulta de ajustes
-- Partidas de ajuste (tipos marcados ajuste) no nulas del rango.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_cuentas_ajustes(p_desde date, p_hasta date)
RETURNS TABLE (codigocuenta varchar, descripcion varchar, debe numeric, haber numeric) LANGUAGE sql STABLE AS $$
    SELECT d.codigocuenta, c.nombre, sum(d.debe), sum(d.haber)
      FROM contabilidad.partida p
      JOIN contabilidad.tipopartida t ON t.tipo_partida = p.tipo_partida AND t.ajuste
      JOIN contabilidad.partidadetalle d ON d.numeropartida = p.numeropartida
      LEFT JOIN contabilidad.cuentas c ON c.codigocuenta = d.codigocuenta
     WHERE NOT coalesce(p.nula, false) AND p.fecha BETWEEN p_desde AND p_hasta
     GROUP BY d.codigocuenta, c.nombre ORDER BY d.codigocuenta;
$$;

-- Asientos de ajuste de una cuenta, con el cheque que los origino si lo hay.
CREATE OR REPLACE FUNCTION contabilidad.sp_detalle_cuentas_ajustes(p_fechainicio date, p_fechafinal date, p_codigocuenta varchar)
RETURNS TABLE (codigocuenta varchar, fecha date, numerocheque varchar, beneficiario varchar, numeropartida integer, debe numeric,
               haber numeric, codigobanco integer, banco varchar) LANGUAGE sql STABLE AS $$
    SELECT d.codigocuenta, p.fecha, ch.numerodocumento::varchar, ch.beneficiario::varchar, p.numeropartida, sum(d.debe), sum(d.haber),
           ch.codigobanco, b.bancodescripcion::varchar
      FROM contabilidad.partida p
      JOIN contabilidad.tipopartida t ON t.tipo_partida = p.tipo_partida AND t.ajuste
      JOIN contabilidad.partidadetalle d ON d.numeropartida = p.numeropartida
      LEFT JOIN public.b_cheques ch ON ch.numeropartida = p.numeropartida
      LEFT JOIN public.b_banco b ON b.codigobanco = ch.codigobanco
     WHERE NOT coalesce(p.nula, false) AND p.fecha BETWEEN p_fechainicio AND p_fechafinal AND d.codigocuenta = trim(p_codigocuenta)
     GROUP BY d.codigocuenta, p.fecha, ch.numerodocumento, ch.beneficiario, p.numeropartida, ch.codigobanco, b.bancodescripcion
     ORDER BY p.fecha, p.numeropartida;
$$;

-- Asientos de ajuste por partida: auditada es NULL en las anuladas.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_cuentas_ajustes2(p_desde date, p_hasta date)
RETURNS TABLE (auditada boolean, numeropartida integer, debe numeric, haber numeric, fechapartida date, descripcion varchar)
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN coalesce(p.nula, false) THEN NULL ELSE coalesce(p.partidaauditada, false) END, p.numeropartida,
           coalesce(sum(d.debe), 0), coalesce(sum(d.haber), 0), p.fecha, p.concepto
      FROM contabilidad.partida p
      JOIN contabilidad.tipopartida t ON t.tipo_partida = p.tipo_partida AND t.ajuste
      LEFT JOIN contabilidad.partidadetalle d ON d.numeropartida = p.numeropartida
     WHERE p.fecha BETWEEN p_desde AND p_hasta
     GROUP BY p.numeropartida ORDER BY p.fecha, p.numeropartida;
$$;

-- ---------------------------------------------------------------- partida de ventas del dia
-- Documentos de la sucursal y fecha por tipo (1 facturas, 2 cambios/devoluciones, 3 recibos, 4 comisiones,
-- 5 notas de credito, 6 depositos, 7 notas de credito de bancos): sin partida los que faltan contabilizar,
-- con p_numeropartida los que esa partida contabilizo. Depositos y notas de bancos: numerodocumento es su transaccion.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_documento_contabilizar(p_sucursal varchar, p_fecha date, p_numeropartida integer)
RETURNS TABLE (tipodocumento integer, numerodocumento varchar, monto numeric, contabilizar boolean) LANGUAGE sql STABLE AS $$
    SELECT 1, f.numerofactura::varchar, f.total, true FROM public.facturas f
     WHERE f.sucursal = p_sucursal AND coalesce(f.fechapago, f.fechaemision) = p_fecha AND NOT coalesce(f.nula, false)
       AND NOT coalesce(f.pendiente, false) AND NOT coalesce(f.facturapendiente, false)
       AND CASE WHEN p_numeropartida IS NULL THEN NOT coalesce(f.procesadocontablemente, false) ELSE f.numeropartida = p_numeropartida END
    UNION ALL
    SELECT 2, c.numerodocumento::varchar, c.total, true FROM public.cambiosdevoluciones c
     WHERE c.sucursal = p_sucursal AND coalesce(c.fechacdliberado, c.fechaemision) = p_fecha AND NOT coalesce(c.nulo, false)
       AND NOT coalesce(c.cdpendiente, false)
       AND CASE WHEN p_numeropartida IS NULL THEN NOT coalesce(c.procesadocontablemente, false) ELSE c.numeropartida = p_numeropartida END
    UNION ALL
    SELECT 3, r.numerorecibo::varchar, r.monto, true FROM public.recibos r
     WHERE r.sucursal = p_sucursal AND r.fechaemision = p_fecha AND NOT coalesce(r.nulo, false) AND NOT coalesce(r.pendiente, false)
       AND CASE WHEN p_numeropartida IS NULL THEN NOT coalesce(r.procesadocontablemente, false) ELSE r.numeropartida = p_numeropartida END
    UNION ALL
    SELECT 5, n.numeronota::varchar, n.monto, true FROM public.notascredito n
     WHERE n.sucursal = p_sucursal AND coalesce(n.fechaliberado, n.fechaemision) = p_fecha AND NOT coalesce(n.nula, false)
       AND NOT coalesce(n.pendiente, false)
       AND CASE WHEN p_numeropartida IS NULL THEN NOT coalesce(n.procesadocontablemente, false) ELSE n.numeropartida = p_numeropartida END
    UNION ALL
    SELECT 6, d.numerotransaccion::varchar, d.monto, true FROM public.b_depositos d
     WHERE d.lugar = p_sucursal AND d.fecha::date = p_fecha AND coalesce(d.estado, 0) <> 1
       AND CASE WHEN p_numeropartida IS NULL THEN NOT coalesce(d.procesadocontablemente, false) ELSE d.numeropartida = p_numeropartida END
    UNION ALL
    SELECT 7, b.numerotransaccion::varchar, b.monto, true FROM public.b_notacredito b
     WHERE b.lugar = p_sucursal AND b.fecha::date = p_fecha AND coalesce(b.estado, 0) <> 1
       AND CASE WHEN p_numeropartida IS NULL THEN NOT coalesce(b.procesadocontablemente, false) ELSE b.numeropartida = p_numeropartida END
    ORDER BY 1, 2;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_documento_contabilizar(p_sucursal varchar, p_fecha date)
RETURNS TABLE (tipodocumento integer, numerodocumento varchar, monto numeric, contabilizar boolean) LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.sp_devuelve_documento_contabilizar(p_sucursal, p_fecha, NULL::integer);
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_documento_descontabilizar(p_sucursal varchar, p_fecha date, p_numeropartida integer)
RETURNS TABLE (tipodocumento integer, numerodocumento varchar, monto numeric, contabilizar boolean) LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.sp_devuelve_documento_contabilizar(p_sucursal, p_fecha, p_numeropartida);
$$;

-- Primera y ultima factura por contabilizar del dia.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_rangos_facturas(p_sucursal varchar, p_fecha date)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT coalesce(min(d.numerodocumento) || ' - ' || max(d.numerodocumento), '')::varchar
      FROM contabilidad.sp_devuelve_documento_contabilizar(p_sucursal, p_fecha) d WHERE d.tipodocumento = 1;
$$;

-- Marca los documentos del dia (o, con p_solo_partida, los que ya tiene la partida) como contabilizados por la partida.
CREATE OR REPLACE FUNCTION contabilidad.sp_marcar_documentos_dia(p_sucursal varchar, p_fecha date, p_numeropartida integer, p_procesado boolean)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    v_partida integer := CASE WHEN p_procesado THEN p_numeropartida END;
    v_fecha date := CASE WHEN p_procesado THEN p_fecha END;
    v_filtro integer := CASE WHEN p_procesado THEN NULL ELSE p_numeropartida END;
    v_n integer := 0;
    r record;
BEGIN
    FOR r IN SELECT * FROM contabilidad.sp_devuelve_documento_contabilizar(p_sucursal, p_fecha, v_filtro) LOOP
        v_n := v_n + 1;
        CASE r.tipodocumento
        WHEN 1 THEN UPDATE public.facturas SET procesadocontablemente = p_procesado, numeropartida = v_partida, fechaprocesadocontable = v_fecha
                     WHERE numerofactura = r.numerodocumento AND sucursal = p_sucursal;
        WHEN 2 THEN UPDATE public.cambiosdevoluciones SET procesadocontablemente = p_procesado, numeropartida = v_partida, fechaprocesadocontable = v_fecha
                     WHERE numerodocumento = r.numerodocumento AND sucursal = p_sucursal;
        WHEN 3 THEN UPDATE public.recibos SET procesadocontablemente = p_procesado, numeropartida = v_partida, fechaprocesadocontable = v_fecha
                     WHERE numerorecibo = r.numerodocumento AND sucursal = p_sucursal;
        WHEN 5 THEN UPDATE public.notascredito SET procesadocontablemente = p_procesado, numeropartida = v_partida, fechaprocesadocontable = v_fecha
                     WHERE numeronota = r.numerodocumento AND sucursal = p_sucursal;
        WHEN 6 THEN UPDATE public.b_depositos SET procesadocontablemente = p_procesado, numeropartida = v_partida, fechaprocesadocontablemente = v_fecha
                     WHERE numerotransaccion = r.numerodocumento::integer;
        WHEN 7 THEN UPDATE public.b_notacredito SET procesadocontablemente = p_procesado, numeropartida = v_partida, fechaprocesadocontablemente = v_fecha
                     WHERE numerotransaccion = r.numerodocumento::integer;
        ELSE NULL;
        END CASE;
    END LOOP;
    RETURN v_n;
END $$;

-- Contabiliza el dia con la partida recien creada y guarda en ella el rango de facturas.
CREATE OR REPLACE FUNCTION contabilidad.sp_contabilizar_dia(p_sucursal varchar, p_fecha date, p_numeropartida integer)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    UPDATE contabilidad.partida SET rango_documentos_contabilizados = contabilidad.sp_devuelve_rangos_facturas(p_sucursal, p_fecha)
     WHERE numeropartida = p_numeropartida;
    RETURN contabilidad.sp_marcar_documentos_dia(p_sucursal, p_fecha, p_numeropartida, true);
END $$;

-- Recontabiliza: los documentos del dia que aun falten quedan tambien en la partida existente.
CREATE OR REPLACE FUNCTION contabilidad.sp_recontabilizar_dia(p_sucursal varchar, p_fecha date, p_numeropartida integer)
RETURNS integer LANGUAGE sql AS $$
    SELECT contabilidad.sp_marcar_documentos_dia(p_sucursal, p_fecha, p_numeropartida, true);
$$;

-- Descontabiliza: los documentos de la partida vuelven a estar por contabilizar y la partida queda nula.
CREATE OR REPLACE FUNCTION contabilidad.sp_descontabilizar_dia(p_sucursal varchar, p_fecha date, p_numeropartida integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_n integer;
BEGIN
    v_n := contabilidad.sp_marcar_documentos_dia(p_sucursal, p_fecha, p_numeropartida, false);
    UPDATE contabilidad.partida SET nula = true WHERE numeropartida = p_numeropartida;
    UPDATE contabilidad.liquidacion SET contabilizada = false
     WHERE sucursal = p_sucursal AND coalesce(fechaliquidacion, fecha) = p_fecha;
    RETURN v_n;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.sp_contabilizar_liquidacion(p_fecha date, p_sucursal varchar)
RETURNS integer LANGUAGE sql AS $$
    WITH u AS (UPDATE contabilidad.liquidacion SET contabilizada = true
                WHERE sucursal = p_sucursal AND coalesce(fechaliquidacion, fecha) = p_fecha RETURNING 1)
    SELECT count(*)::integer FROM u;
$$;

-- ---------------------------------------------------------------- catalogo de cuentas
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_cuentascontables(p_texto varchar, p_fechainicio date, p_fechafinal date)
RETURNS TABLE (codigocuenta varchar, nombre varchar, habilitada boolean, departamentalizable boolean, totaldebe numeric,
               totalhaber numeric, fechacreada date, clasificacionid varchar, subclasificacionid varchar, cuentaid varchar,
               subcuenta varchar, divisionid varchar)
LANGUAGE sql STABLE AS $$
    SELECT c.codigocuenta, c.nombre, coalesce(c.habilitada, true), coalesce(c.departamentalizable, false),
           coalesce((SELECT sum(d.debe) FROM contabilidad.partidadetalle d JOIN contabilidad.partida p ON p.numeropartida = d.numeropartida
                      WHERE d.codigocuenta = c.codigocuenta AND NOT coalesce(p.nula, false)
                        AND (p_fechainicio IS NULL OR p.fecha >= p_fechainicio) AND (p_fechafinal IS NULL OR p.fecha <= p_fechafinal)), 0),
           coalesce((SELECT sum(d.haber) FROM contabilidad.partidadetalle d JOIN contabilidad.partida p ON p.numeropartida = d.numeropartida
                      WHERE d.codigocuenta = c.codigocuenta AND NOT coalesce(p.nula, false)
                        AND (p_fechainicio IS NULL OR p.fecha >= p_fechainicio) AND (p_fechafinal IS NULL OR p.fecha <= p_fechafinal)), 0),
           c.fechacreada, c.clasificacionid, c.subclasificacionid, c.cuentaid, c.subcuenta, c.divisionid
      FROM contabilidad.cuentas c
     WHERE coalesce(p_texto, '') = '' OR c.codigocuenta ILIKE '%' || p_texto || '%' OR c.nombre ILIKE '%' || p_texto || '%'
     ORDER BY c.codigocuenta;
$$;

CREATE OR REPLACE FUNCTION public.sp_devuelve_detalle_cuentascontables(p_texto varchar, p_fechainicio date, p_fechafinal date)
RETURNS TABLE (codigocuenta varchar, numeropartida integer, debe numeric, haber numeric) LANGUAGE sql STABLE AS $$
    SELECT d.codigocuenta, d.numeropartida, sum(d.debe), sum(d.haber)
      FROM contabilidad.partidadetalle d JOIN contabilidad.partida p ON p.numeropartida = d.numeropartida
     WHERE NOT coalesce(p.nula, false) AND (coalesce(p_texto, '') = '' OR d.codigocuenta = p_texto)
       AND (p_fechainicio IS NULL OR p.fecha >= p_fechainicio) AND (p_fechafinal IS NULL OR p.fecha <= p_fechafinal)
     GROUP BY d.codigocuenta, d.numeropartida ORDER BY d.codigocuenta, d.numeropartida;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_insert_cuentacontable(p_codigocuenta varchar, p_nombre varchar, p_fecha date, p_habilitada boolean,
    p_departamentalizable boolean, p_divisionid varchar, p_clasificacionid varchar, p_subclasificacionid varchar, p_cuentaid varchar,
    p_subcuenta varchar, p_cuentamayor boolean)
RETURNS varchar LANGUAGE sql AS $$
    INSERT INTO contabilidad.cuentas (codigocuenta, nombre, fechacreada, habilitada, departamentalizable, divisionid, clasificacionid,
                                      subclasificacionid, cuentaid, subcuenta, cuentamayor)
    VALUES (trim(p_codigocuenta), p_nombre, coalesce(p_fecha, current_date), coalesce(p_habilitada, true), coalesce(p_departamentalizable, false),
            p_divisionid, p_clasificacionid, p_subclasificacionid, p_cuentaid, p_subcuenta, coalesce(p_cuentamayor, false))
    RETURNING codigocuenta;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_insert_cuentas(p_codigocuenta varchar, p_nombre varchar, p_fecha timestamp, p_departamentalizable boolean)
RETURNS varchar LANGUAGE sql AS $$
    INSERT INTO contabilidad.cuentas (codigocuenta, nombre, fechacreada, habilitada, departamentalizable)
    VALUES (trim(p_codigocuenta), p_nombre, coalesce(p_fecha, now())::date, true, coalesce(p_departamentalizable, false))
    RETURNING codigocuenta;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_update_cuentas(p_codigocuenta varchar, p_nombre varchar, p_habilitada boolean, p_departamentalizable boolean)
RETURNS varchar LANGUAGE sql AS $$
    UPDATE contabilidad.cuentas SET nombre = p_nombre, habilitada = coalesce(p_habilitada, habilitada),
           departamentalizable = coalesce(p_departamentalizable, departamentalizable)
     WHERE codigocuenta = trim(p_codigocuenta) RETURNING codigocuenta;
$$;

-- Una cuenta usada en lineas de partida no se borra.
CREATE OR REPLACE FUNCTION contabilidad.sp_delete_cuentas(p_codigocuenta varchar)
RETURNS varchar LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM contabilidad.partidadetalle WHERE codigocuenta = trim(p_codigocuenta)) THEN
        RAISE EXCEPTION 'La cuenta % tiene detalles de partida', p_codigocuenta;
    END IF;
    DELETE FROM contabilidad.cuentas WHERE codigocuenta = trim(p_codigocuenta);
    RETURN p_codigocuenta;
END $$;

-- ---------------------------------------------------------------- relacion cuenta bancaria / cuenta contable
CREATE OR REPLACE FUNCTION public.b_sp_insert_conf_bancos_contabilidad(p_numerocuenta varchar, p_codigobanco integer, p_codigocuentacontable varchar,
    p_tipotransaccion integer, p_debe_haber integer)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO public.b_conf_bancos_contabilidad (numerocuenta, codigobanco, codigocuenta, tipotransaccion, debe_haber)
    VALUES (trim(p_numerocuenta), p_codigobanco, trim(p_codigocuentacontable), p_tipotransaccion, coalesce(p_debe_haber, 1))
    RETURNING 1;
$$;
