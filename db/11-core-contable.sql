-- Clases compartidas de contabilidad, reembolsos y compras (core2): catalogo de cuentas,
-- departamentos, partidas, auxiliar de compras con su minipartida, comprobantes de retencion del
-- ISR, encabezado y detalle de reembolsos, y las funciones que leen o arman sus datos.
CREATE SCHEMA IF NOT EXISTS contabilidad;
CREATE SCHEMA IF NOT EXISTS planilla;

-- Catalogo de cuentas contables
CREATE TABLE IF NOT EXISTS contabilidad.cuentas (
    codigocuenta varchar(30) PRIMARY KEY,
    nombre varchar(150) NOT NULL
);
ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS habilitada boolean DEFAULT true;
ALTER TABLE contabilidad.cuentas ADD COLUMN IF NOT EXISTS departamentalizable boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS contabilidad.departamentos (
    deptoid integer PRIMARY KEY,
    descripcion varchar(100) NOT NULL
);

-- Cuentas que cPartida_Detalle usa al armar las lineas por omision
CREATE TABLE IF NOT EXISTS contabilidad.cuentas_parametros_partida (
    clave varchar(40) PRIMARY KEY,
    codigocuenta varchar(30) NOT NULL
);

-- Cuenta contable de cada cuenta bancaria por tipo de transaccion (debe_haber: 1 debe, 2 haber)
CREATE TABLE IF NOT EXISTS public.b_conf_bancos_contabilidad (
    numerocuenta varchar(30) NOT NULL,
    codigobanco integer NOT NULL,
    codigocuenta varchar(30) NOT NULL,
    tipotransaccion integer NOT NULL,
    debe_haber integer NOT NULL DEFAULT 1
);

-- Partidas contables
CREATE TABLE IF NOT EXISTS contabilidad.partida (
    numeropartida serial PRIMARY KEY,
    fecha date NOT NULL DEFAULT current_date
);
ALTER TABLE contabilidad.partida ADD COLUMN IF NOT EXISTS concepto varchar(500);
ALTER TABLE contabilidad.partida ADD COLUMN IF NOT EXISTS tipo_partida varchar(10);
ALTER TABLE contabilidad.partida ADD COLUMN IF NOT EXISTS sucursal varchar(10);
ALTER TABLE contabilidad.partida ADD COLUMN IF NOT EXISTS nula boolean DEFAULT false;
ALTER TABLE contabilidad.partida ADD COLUMN IF NOT EXISTS partidaauditada boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS contabilidad.partidadetalle (
    id serial PRIMARY KEY,
    numeropartida integer NOT NULL,
    codigocuenta varchar(30) NOT NULL
);
ALTER TABLE contabilidad.partidadetalle ADD COLUMN IF NOT EXISTS debe numeric(18,2) DEFAULT 0;
ALTER TABLE contabilidad.partidadetalle ADD COLUMN IF NOT EXISTS haber numeric(18,2) DEFAULT 0;
ALTER TABLE contabilidad.partidadetalle ADD COLUMN IF NOT EXISTS sucursal varchar(10);
ALTER TABLE contabilidad.partidadetalle ADD COLUMN IF NOT EXISTS depto integer DEFAULT 0;
ALTER TABLE contabilidad.partidadetalle ADD COLUMN IF NOT EXISTS excenta boolean DEFAULT false;

CREATE OR REPLACE FUNCTION contabilidad.sp_insert_partida(p_fecha date, p_concepto varchar, p_tipopartida varchar, p_sucursal varchar)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO contabilidad.partida (fecha, concepto, tipo_partida, sucursal)
    VALUES (p_fecha, p_concepto, p_tipopartida, p_sucursal) RETURNING numeropartida;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_insert_partidadetalle(p_numeropartida integer, p_codigocuenta varchar, p_debe numeric, p_haber numeric,
                                                                p_sucursal varchar, p_depto integer, p_excenta boolean DEFAULT false)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO contabilidad.partidadetalle (numeropartida, codigocuenta, debe, haber, sucursal, depto, excenta)
    VALUES (p_numeropartida, trim(p_codigocuenta), coalesce(p_debe, 0), coalesce(p_haber, 0), trim(p_sucursal), coalesce(p_depto, 0), coalesce(p_excenta, false))
    RETURNING id;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_delete_partidadetalle(p_numeropartida integer)
RETURNS integer LANGUAGE sql AS $$
    WITH b AS (DELETE FROM contabilidad.partidadetalle WHERE numeropartida = p_numeropartida RETURNING 1)
    SELECT count(*)::integer FROM b;
$$;

-- Lineas de una partida; los montos se guardan en lempiras y asi se devuelven.
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_detalle_partida(p_numeropartida integer, p_codigomoneda integer)
RETURNS TABLE (codigocuenta varchar, descripcion varchar, sucursal varchar, depto integer, debe numeric, haber numeric, numeropartida integer, excenta boolean)
LANGUAGE sql AS $$
    SELECT d.codigocuenta, c.nombre, d.sucursal, d.depto, d.debe, d.haber, d.numeropartida, d.excenta
    FROM contabilidad.partidadetalle d
    LEFT JOIN contabilidad.cuentas c ON c.codigocuenta = d.codigocuenta
    WHERE d.numeropartida = p_numeropartida
    ORDER BY d.id;
$$;

-- Partida de ventas del dia: por tipo de documento a contabilizar (contabilidad.sp_devuelve_documento_contabilizar),
-- 1 facturas y 3 recibos entran a caja; 2 cambios/devoluciones, 4 comisiones, 5 y 7 notas de credito salen de caja;
-- 6 depositos pasan de caja a bancos.
CREATE OR REPLACE FUNCTION contabilidad.ft_genera_partida_ventas_documentos(p_sucursal varchar, p_fecha date, p_numeropartida integer)
RETURNS TABLE (codigocuenta varchar, descripcion varchar, debe numeric, haber numeric, sucursal varchar, depto integer, excenta boolean)
LANGUAGE plpgsql AS $$
DECLARE
    r record;
    v_caja varchar := (SELECT p.codigocuenta FROM contabilidad.cuentas_parametros_partida p WHERE p.clave = 'CAJA');
    v_cuenta varchar;
    v_clave varchar;
BEGIN
    FOR r IN SELECT d.tipodocumento::integer AS tipo, sum(d.monto) AS monto
             FROM contabilidad.sp_devuelve_documento_contabilizar(p_sucursal, p_fecha, p_numeropartida) d
             WHERE coalesce(d.contabilizar, true)
             GROUP BY d.tipodocumento ORDER BY 1
    LOOP
        v_clave := CASE r.tipo WHEN 1 THEN 'VENTAS' WHEN 2 THEN 'DEVOLUCIONES_VENTAS' WHEN 3 THEN 'CLIENTES'
                               WHEN 4 THEN 'COMISIONES_MECANICOS' WHEN 6 THEN 'BANCOS_DEPOSITOS' ELSE 'NOTAS_CREDITO_CLIENTES' END;
        v_cuenta := (SELECT p.codigocuenta FROM contabilidad.cuentas_parametros_partida p WHERE p.clave = v_clave);
        IF r.tipo IN (1, 3) THEN
            RETURN QUERY SELECT v_caja, (SELECT c.nombre FROM contabilidad.cuentas c WHERE c.codigocuenta = v_caja), round(r.monto, 2), 0::numeric, p_sucursal, 0, false;
            RETURN QUERY SELECT v_cuenta, (SELECT c.nombre FROM contabilidad.cuentas c WHERE c.codigocuenta = v_cuenta), 0::numeric, round(r.monto, 2), p_sucursal, 0, false;
        ELSE
            RETURN QUERY SELECT v_cuenta, (SELECT c.nombre FROM contabilidad.cuentas c WHERE c.codigocuenta = v_cuenta), round(r.monto, 2), 0::numeric, p_sucursal, 0, false;
            RETURN QUERY SELECT v_caja, (SELECT c.nombre FROM contabilidad.cuentas c WHERE c.codigocuenta = v_caja), 0::numeric, round(r.monto, 2), p_sucursal, 0, false;
        END IF;
    END LOOP;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.ft_genera_partida_ventas(p_sucursal varchar, p_fecha date, p_desde date, p_hasta date)
RETURNS TABLE (codigocuenta varchar, descripcion varchar, debe numeric, haber numeric, sucursal varchar, depto integer, excenta boolean)
LANGUAGE sql AS $$
    SELECT * FROM contabilidad.ft_genera_partida_ventas_documentos(p_sucursal, p_fecha, NULL::integer);
$$;

CREATE OR REPLACE FUNCTION contabilidad.ft_genera_partida_ventas_recontabilizacion(p_sucursal varchar, p_fecha date, p_numeropartida integer)
RETURNS TABLE (codigocuenta varchar, descripcion varchar, debe numeric, haber numeric, sucursal varchar, depto integer, excenta boolean)
LANGUAGE sql AS $$
    SELECT * FROM contabilidad.ft_genera_partida_ventas_documentos(p_sucursal, p_fecha, p_numeropartida);
$$;

-- Comprobantes de retencion del ISR
CREATE TABLE IF NOT EXISTS public.comprobante_isr (
    comprobanteid serial PRIMARY KEY,
    codigoproveedor varchar(20),
    sucursal varchar(10),
    monto numeric(18,2) NOT NULL DEFAULT 0,
    montobaseretencion numeric(18,2) NOT NULL DEFAULT 0,
    porcentaje numeric(8,2) NOT NULL DEFAULT 1,
    numerodocumento varchar(50),
    tipodocumento varchar(50),
    observaciones varchar(500),
    fechahoraemision timestamp DEFAULT now(),
    nulo boolean NOT NULL DEFAULT false
);
ALTER TABLE public.comprobante_isr ADD COLUMN IF NOT EXISTS cuentaisr varchar(30);
ALTER TABLE public.comprobante_isr ADD COLUMN IF NOT EXISTS dei_cai_referencia varchar(60);
ALTER TABLE public.comprobante_isr ADD COLUMN IF NOT EXISTS dei_fechaemision_factura_referencia date;
ALTER TABLE public.comprobante_isr ADD COLUMN IF NOT EXISTS dei_cai_comprobante varchar(60);
ALTER TABLE public.comprobante_isr ADD COLUMN IF NOT EXISTS dei_numero_documento varchar(30);
ALTER TABLE public.comprobante_isr ADD COLUMN IF NOT EXISTS dei_fecha_limite_autorizacion date;
ALTER TABLE public.comprobante_isr ADD COLUMN IF NOT EXISTS dei_rango_inicio varchar(30);
ALTER TABLE public.comprobante_isr ADD COLUMN IF NOT EXISTS dei_rango_fin varchar(30);

-- Tasas de retencion: cuenta contable del ISR retenido y texto de observaciones del comprobante
CREATE TABLE IF NOT EXISTS public.porcentajes_isr (
    porcentaje numeric(8,2) PRIMARY KEY,
    descripcion varchar(100) NOT NULL
);
ALTER TABLE public.porcentajes_isr ADD COLUMN IF NOT EXISTS cuentaisr varchar(30);
ALTER TABLE public.porcentajes_isr ADD COLUMN IF NOT EXISTS observaciones varchar(500);

-- Sucursales que emiten comprobantes de retencion y la que los emite por omision
CREATE TABLE IF NOT EXISTS public.sucursales_comprobantes_isr (
    sucursal varchar(10) PRIMARY KEY,
    puede_postear boolean NOT NULL DEFAULT true,
    sucursal_default boolean NOT NULL DEFAULT false
);

-- Reembolsos: encabezado (lado del cheque y del modulo de reembolsos) y detalle de documentos
CREATE SEQUENCE IF NOT EXISTS contabilidad.reembolso_modulo_seq;
CREATE TABLE IF NOT EXISTS contabilidad.reembolso_cheque (
    reembolsoid serial PRIMARY KEY,
    numerodocumento varchar(30),
    fecha date DEFAULT current_date,
    numerocuentabancaria varchar(30),
    codigobanco integer
);
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS id_reembolso_modulo integer;
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS monto numeric(18,2) DEFAULT 0;
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS beneficiario varchar(200);
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS sucursal varchar(10);
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS codigocajero varchar(20);
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS concepto varchar(500);
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS numeropartida integer;
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS nulo boolean DEFAULT false;
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS auditado boolean DEFAULT false;
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS pagado_con_cheque varchar(30);
ALTER TABLE contabilidad.reembolso_cheque ADD COLUMN IF NOT EXISTS pagado_por varchar(20);

CREATE TABLE IF NOT EXISTS contabilidad.reembolso_detalle_cheque (
    detalleid serial PRIMARY KEY,
    reembolsoid integer NOT NULL
);
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS codigoproveedor varchar(20);
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS numerodocumento varchar(50);
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS tipodocumento varchar(50);
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS montocompra numeric(18,2) DEFAULT 0;
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS montoisv numeric(18,2) DEFAULT 0;
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS comprobanteid integer;
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS montocxp numeric(18,2) DEFAULT 0;
ALTER TABLE contabilidad.reembolso_detalle_cheque ADD COLUMN IF NOT EXISTS es_gasto boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS contabilidad.reembolso_tipos_documentos (
    id serial PRIMARY KEY,
    tipos_documentos varchar(50) NOT NULL
);

-- Libro auxiliar de compras y su minipartida
CREATE TABLE IF NOT EXISTS contabilidad.auxiliar_compra (
    id_auxiliar_compra serial PRIMARY KEY,
    codigoproveedor varchar(20),
    correlativo varchar(50),
    proveedor varchar(200),
    tipo_documento varchar(50),
    fecha date,
    subtotal_exento numeric(18,2) DEFAULT 0,
    subtotal_15 numeric(18,2) DEFAULT 0,
    isv_15 numeric(18,2) DEFAULT 0,
    subtotal_18 numeric(18,2) DEFAULT 0,
    isv_18 numeric(18,2) DEFAULT 0,
    numero_orden_compra varchar(50),
    oce varchar(50),
    numero_liquidacion varchar(50),
    dua varchar(50),
    fecha_vencimiento_resolucion date,
    fecha_resolucion date,
    dias_credito integer DEFAULT 0,
    tipo_compra integer DEFAULT 1,
    cai varchar(60),
    tasa_cambio numeric(18,4) DEFAULT 1,
    moneda_id integer DEFAULT 1,
    comprobanteisr_id integer DEFAULT 0,
    reembolsoid integer DEFAULT 0,
    numeropartida integer DEFAULT 0,
    fecha_registro timestamp DEFAULT now()
);

CREATE TABLE IF NOT EXISTS contabilidad.auxiliar_compra_mini_partida (
    id serial PRIMARY KEY,
    id_auxiliar_compra integer NOT NULL REFERENCES contabilidad.auxiliar_compra(id_auxiliar_compra) ON DELETE CASCADE,
    codigocuenta varchar(30) NOT NULL,
    descripcion varchar(200),
    debe numeric(18,2) DEFAULT 0,
    haber numeric(18,2) DEFAULT 0,
    sucursal varchar(10),
    depto integer DEFAULT 0,
    excenta boolean DEFAULT false
);

CREATE OR REPLACE FUNCTION contabilidad.ft_recuperar_detalle_compras_multiples(p_numero_partida integer)
RETURNS TABLE (id_auxiliar_compra integer) LANGUAGE sql AS $$
    SELECT a.id_auxiliar_compra FROM contabilidad.auxiliar_compra a
    WHERE a.numeropartida = p_numero_partida AND p_numero_partida > 0 ORDER BY a.id_auxiliar_compra;
$$;

CREATE OR REPLACE FUNCTION contabilidad.v2_ft_recuperar_auxiliar_id_con_reembolso_id(p_reembolso_id integer)
RETURNS TABLE (id_auxiliar_compra integer) LANGUAGE sql AS $$
    SELECT a.id_auxiliar_compra FROM contabilidad.auxiliar_compra a
    WHERE a.reembolsoid = p_reembolso_id AND p_reembolso_id > 0 ORDER BY a.id_auxiliar_compra;
$$;

-- Comprobantes de un proveedor aun no ligados a un documento (mas el dado)
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_comprobante_isr_pendientes_asociar(p_codigoproveedor varchar, p_comprobanteid integer)
RETURNS TABLE (comprobanteid integer, proveedor varchar, fechaemision timestamp, montoretenido numeric, numerodocumento varchar, porcentaje numeric)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT c.comprobanteid, coalesce(pr.nombre, c.codigoproveedor)::varchar, c.fechahoraemision, c.monto, c.numerodocumento, c.porcentaje
    FROM public.comprobante_isr c
    LEFT JOIN public.proveedores pr ON pr.codigoproveedor = c.codigoproveedor
    WHERE c.codigoproveedor = p_codigoproveedor AND NOT c.nulo
      AND (c.comprobanteid = p_comprobanteid
           OR (NOT EXISTS (SELECT 1 FROM contabilidad.reembolso_detalle_cheque d WHERE d.comprobanteid = c.comprobanteid)
               AND NOT EXISTS (SELECT 1 FROM contabilidad.auxiliar_compra a WHERE a.comprobanteisr_id = c.comprobanteid)))
    ORDER BY c.comprobanteid;
END $$;

-- Empleados (para la busqueda de frmConsulta_Empleado)
CREATE TABLE IF NOT EXISTS planilla.empleados (
    codigoempleado varchar(20) NOT NULL,
    sucursal varchar(10)
);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS primernombre varchar(60);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS segundonombre varchar(60);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS primerapellido varchar(60);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS segundoapellido varchar(60);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS inhabilitado boolean DEFAULT false;
