-- Notas de debito y credito, depositos, deducciones y planilla a debitar.
-- Tablas que otras partes tambien usan: CREATE TABLE IF NOT EXISTS + ADD COLUMN IF NOT EXISTS.
CREATE SCHEMA IF NOT EXISTS contabilidad;
CREATE SCHEMA IF NOT EXISTS planilla;

-- Bancos y cuentas (el color y el logo son del banco; el directorio de logos, de la sucursal).
CREATE TABLE IF NOT EXISTS public.b_banco (codigobanco integer PRIMARY KEY);
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS bancodescripcion varchar(60);
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS r integer DEFAULT 0;
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS g integer DEFAULT 0;
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS b integer DEFAULT 0;
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS archivologo varchar(100) DEFAULT '';

CREATE TABLE IF NOT EXISTS public.b_configuracionbancos (sucursal varchar(4));
ALTER TABLE public.b_configuracionbancos ADD COLUMN IF NOT EXISTS directorio varchar(200) DEFAULT '';

CREATE TABLE IF NOT EXISTS public.b_cuentasbancarias (numerocuenta varchar(30), codigobanco integer);
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS dueniocuenta varchar(100);
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS codigomoneda integer DEFAULT 1;
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS inactiva boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS public.b_razon (codigorazon varchar(10) PRIMARY KEY);
ALTER TABLE public.b_razon ADD COLUMN IF NOT EXISTS descripcion varchar(100);

CREATE TABLE IF NOT EXISTS contabilidad.monedas (codigomoneda integer PRIMARY KEY);
ALTER TABLE contabilidad.monedas ADD COLUMN IF NOT EXISTS descripcion varchar(50);
ALTER TABLE contabilidad.monedas ADD COLUMN IF NOT EXISTS signo varchar(5) DEFAULT 'L.';
CREATE TABLE IF NOT EXISTS contabilidad.cambio (codigomoneda integer);
ALTER TABLE contabilidad.cambio ADD COLUMN IF NOT EXISTS cambiopxe numeric(12,4) DEFAULT 1;

-- Cuenta contable de cada cuenta bancaria por tipo de transaccion (debe_haber: 1 debe, 2 haber).
CREATE TABLE IF NOT EXISTS public.b_conf_bancos_contabilidad (numerocuenta varchar(30) NOT NULL, codigobanco integer NOT NULL,
    codigocuenta varchar(30) NOT NULL, tipotransaccion integer NOT NULL, debe_haber integer NOT NULL DEFAULT 1);

-- Movimientos bancarios: un numero de transaccion por documento (1 cheque, 2 deposito, 3 N/C, 4 N/D).
-- Depositos y notas de credito nuevos quedan proforma (estado 1); 2 = real.
CREATE TABLE IF NOT EXISTS public.b_movimientosbancos (numerotransaccion serial PRIMARY KEY);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS codigotipodocumento integer;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS fecha timestamp;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS lugar varchar(4);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS conciliado boolean DEFAULT false;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS para_conciliar boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS public.b_depositos (numerotransaccion integer PRIMARY KEY);
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS fecha timestamp;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS lugar varchar(4);
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS estado integer DEFAULT 1;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS public.b_notacredito (numerotransaccion integer PRIMARY KEY);
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS numerodocumento varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS numerocuenta varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS fecha timestamp;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS lugar varchar(4) NOT NULL DEFAULT '';
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS razon varchar(100) NOT NULL DEFAULT '';
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS numeropartida integer;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS estado integer DEFAULT 1;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS public.b_notadebito (numerotransaccion integer PRIMARY KEY);
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS numerodocumento varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS numerocuenta varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS fecha timestamp;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS lugar varchar(4) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS razon varchar(100) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS numeropartida integer NOT NULL DEFAULT 0;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS pagado_a varchar(150) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS concepto_pago varchar(250) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS correlativo_notadebito varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS ref_numero varchar(50) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS auditada boolean DEFAULT false;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;

-- Registra el movimiento bancario y devuelve su numero de transaccion.
CREATE OR REPLACE FUNCTION public.b_sp_insert_movimiento(p_numerodocumento varchar, p_numerocuenta varchar, p_codigobanco integer,
    p_fecha timestamp, p_lugar varchar, p_monto numeric, p_codigotipodocumento integer) RETURNS integer AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO public.b_movimientosbancos (numerodocumento, numerocuenta, codigobanco, codigotipodocumento, fecha, lugar, monto)
    VALUES (p_numerodocumento, p_numerocuenta, p_codigobanco, p_codigotipodocumento, p_fecha, p_lugar, p_monto)
    RETURNING numerotransaccion INTO v_id;
    IF p_numerodocumento IS NULL THEN
        UPDATE public.b_movimientosbancos SET numerodocumento = v_id::varchar WHERE numerotransaccion = v_id;
    END IF;
    RETURN v_id;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.b_sp_insert_depositos(p_numerodocumento varchar, p_numerocuenta varchar, p_codigobanco integer,
    p_fecha timestamp, p_lugar varchar, p_monto numeric, p_codigotipodocumento integer) RETURNS integer AS $$
DECLARE v_id integer;
BEGIN
    v_id := public.b_sp_insert_movimiento(p_numerodocumento, p_numerocuenta, p_codigobanco, p_fecha, p_lugar, p_monto, coalesce(p_codigotipodocumento, 2));
    INSERT INTO public.b_depositos (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, estado)
    VALUES (v_id, coalesce(p_numerodocumento, v_id::varchar), p_numerocuenta, p_codigobanco, p_fecha, p_lugar, p_monto, 1);
    RETURN v_id;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.b_sp_update_depositos(p_numerodocumento varchar, p_numerocuenta varchar, p_codigobanco integer,
    p_fecha timestamp, p_lugar varchar, p_monto numeric, p_numerotransaccion integer, p_estado integer) RETURNS integer AS $$
BEGIN
    UPDATE public.b_depositos SET numerodocumento = coalesce(p_numerodocumento, numerodocumento), numerocuenta = p_numerocuenta,
        codigobanco = p_codigobanco, fecha = p_fecha, lugar = p_lugar, monto = p_monto, estado = coalesce(p_estado, estado)
    WHERE numerotransaccion = p_numerotransaccion;
    UPDATE public.b_movimientosbancos SET numerocuenta = p_numerocuenta, codigobanco = p_codigobanco, fecha = p_fecha,
        lugar = p_lugar, monto = p_monto
    WHERE numerotransaccion = p_numerotransaccion;
    RETURN p_numerotransaccion;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.b_sp_insert_notacredito(p_numerodocumento varchar, p_numerocuenta varchar, p_codigobanco integer,
    p_fecha timestamp, p_lugar varchar, p_monto numeric, p_codigorazon varchar, p_codigotipodocumento integer, p_numeropartida integer)
    RETURNS integer AS $$
DECLARE v_id integer;
BEGIN
    v_id := public.b_sp_insert_movimiento(p_numerodocumento, p_numerocuenta, p_codigobanco, p_fecha, p_lugar, p_monto, coalesce(p_codigotipodocumento, 3));
    INSERT INTO public.b_notacredito (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, razon, numeropartida, estado)
    VALUES (v_id, coalesce(p_numerodocumento, v_id::varchar), p_numerocuenta, p_codigobanco, p_fecha, coalesce(p_lugar, ''), p_monto, coalesce(p_codigorazon, ''), p_numeropartida, 1);
    RETURN v_id;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.b_update_nota_credito(p_numerodocumento varchar, p_numerocuenta varchar, p_codigobanco integer,
    p_fecha timestamp, p_monto numeric, p_lugar varchar, p_codigorazon varchar, p_numerotransaccion integer, p_estado integer)
    RETURNS integer AS $$
BEGIN
    UPDATE public.b_notacredito SET numerodocumento = coalesce(p_numerodocumento, numerodocumento), numerocuenta = p_numerocuenta,
        codigobanco = p_codigobanco, fecha = p_fecha, monto = p_monto, lugar = coalesce(p_lugar, ''), razon = coalesce(p_codigorazon, ''),
        estado = coalesce(p_estado, estado)
    WHERE numerotransaccion = p_numerotransaccion;
    UPDATE public.b_movimientosbancos SET numerocuenta = p_numerocuenta, codigobanco = p_codigobanco, fecha = p_fecha,
        lugar = p_lugar, monto = p_monto
    WHERE numerotransaccion = p_numerotransaccion;
    RETURN p_numerotransaccion;
END $$ LANGUAGE plpgsql;

-- Devuelve el numero de transaccion: con el se forma "ND-" + numero del reembolso y del comprobante.
CREATE OR REPLACE FUNCTION public.b_sp_insert_notadebitov3(p_numerodocumento varchar, p_numerocuenta varchar, p_codigobanco integer,
    p_fecha timestamp, p_lugar varchar, p_monto numeric, p_codigorazon varchar, p_codigotipodocumento integer, p_numeropartida integer,
    p_pagado_a varchar, p_concepto_pago varchar, p_num_ref varchar) RETURNS integer AS $$
DECLARE v_id integer;
BEGIN
    v_id := public.b_sp_insert_movimiento(p_numerodocumento, p_numerocuenta, p_codigobanco, p_fecha, p_lugar, p_monto, coalesce(p_codigotipodocumento, 4));
    INSERT INTO public.b_notadebito (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, razon,
        numeropartida, pagado_a, concepto_pago, correlativo_notadebito, ref_numero)
    VALUES (v_id, coalesce(p_numerodocumento, v_id::varchar), p_numerocuenta, p_codigobanco, p_fecha, coalesce(p_lugar, ''), p_monto, coalesce(p_codigorazon, ''),
        coalesce(p_numeropartida, 0), coalesce(p_pagado_a, ''), coalesce(p_concepto_pago, ''), 'ND-' || v_id, coalesce(p_num_ref, ''));
    RETURN v_id;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.b_update_nota_debitov3(p_numerodocumento varchar, p_numerocuenta varchar, p_codigobanco integer,
    p_fecha timestamp, p_monto numeric, p_lugar varchar, p_codigorazon varchar, p_numerotransaccion integer, p_pagado_a varchar,
    p_concepto_pagado_a varchar, p_num_ref varchar) RETURNS integer AS $$
BEGIN
    UPDATE public.b_notadebito SET numerodocumento = coalesce(p_numerodocumento, numerodocumento), numerocuenta = p_numerocuenta,
        codigobanco = p_codigobanco, fecha = p_fecha, monto = p_monto, lugar = coalesce(p_lugar, ''), razon = coalesce(p_codigorazon, ''),
        pagado_a = coalesce(p_pagado_a, ''), concepto_pago = coalesce(p_concepto_pagado_a, ''), ref_numero = coalesce(p_num_ref, '')
    WHERE numerotransaccion = p_numerotransaccion;
    UPDATE public.b_movimientosbancos SET numerocuenta = p_numerocuenta, codigobanco = p_codigobanco, fecha = p_fecha,
        lugar = p_lugar, monto = p_monto
    WHERE numerotransaccion = p_numerotransaccion;
    RETURN p_numerotransaccion;
END $$ LANGUAGE plpgsql;

-- Audita o desaudita la N/D y su asiento; devuelve si quedo auditada.
CREATE OR REPLACE FUNCTION public.sp_auditar_nd(p_numerotransaccion integer, p_numeropartida integer) RETURNS boolean AS $$
DECLARE v_auditada boolean;
BEGIN
    UPDATE public.b_notadebito SET auditada = NOT coalesce(auditada, false)
    WHERE numerotransaccion = p_numerotransaccion RETURNING auditada INTO v_auditada;
    IF v_auditada IS NULL THEN
        RAISE EXCEPTION 'No existe la nota de debito %', p_numerotransaccion;
    END IF;
    UPDATE contabilidad.partida SET partidaauditada = v_auditada WHERE numeropartida = p_numeropartida;
    RETURN v_auditada;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION contabilidad.sp_obtiene_codigo_banco_de_cuenta(p_cuenta_banco varchar) RETURNS integer AS $$
    SELECT codigobanco FROM public.b_cuentasbancarias WHERE trim(numerocuenta) = trim(p_cuenta_banco) ORDER BY inactiva, codigobanco LIMIT 1;
$$ LANGUAGE sql;

-- Planilla: salarios, salarios adicionales, conceptos y deducciones.
CREATE TABLE IF NOT EXISTS planilla.empleados (codigoempleado varchar(10));
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS primernombre varchar(30) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS segundonombre varchar(30) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS primerapellido varchar(30) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS segundoapellido varchar(30) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS sucursal varchar(4);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS inhabilitado boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS planilla.conceptos (conceptoid serial PRIMARY KEY);
ALTER TABLE planilla.conceptos ADD COLUMN IF NOT EXISTS concepto varchar(100);
ALTER TABLE planilla.conceptos ADD COLUMN IF NOT EXISTS sucursal varchar(4);
ALTER TABLE planilla.conceptos ADD COLUMN IF NOT EXISTS anio integer;
ALTER TABLE planilla.conceptos ADD COLUMN IF NOT EXISTS mes integer;

CREATE TABLE IF NOT EXISTS planilla.tiposconceptos (concepto varchar(100) PRIMARY KEY);

CREATE TABLE IF NOT EXISTS planilla.detalleplanilla (id serial PRIMARY KEY);
ALTER TABLE planilla.detalleplanilla ADD COLUMN IF NOT EXISTS codigoempleado varchar(10);
ALTER TABLE planilla.detalleplanilla ADD COLUMN IF NOT EXISTS sucursal varchar(4);
ALTER TABLE planilla.detalleplanilla ADD COLUMN IF NOT EXISTS fechapagado date;
ALTER TABLE planilla.detalleplanilla ADD COLUMN IF NOT EXISTS salarioneto numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.detalleplanilla ADD COLUMN IF NOT EXISTS listoparaprocesar boolean DEFAULT false;
ALTER TABLE planilla.detalleplanilla ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE planilla.detalleplanilla ADD COLUMN IF NOT EXISTS numeropartida integer;

CREATE TABLE IF NOT EXISTS planilla.salariosadicionales (id serial PRIMARY KEY);
ALTER TABLE planilla.salariosadicionales ADD COLUMN IF NOT EXISTS conceptoid integer;
ALTER TABLE planilla.salariosadicionales ADD COLUMN IF NOT EXISTS codigoempleado varchar(10);
ALTER TABLE planilla.salariosadicionales ADD COLUMN IF NOT EXISTS sucursal varchar(4);
ALTER TABLE planilla.salariosadicionales ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.salariosadicionales ADD COLUMN IF NOT EXISTS listaparaprocesar boolean DEFAULT false;
ALTER TABLE planilla.salariosadicionales ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE planilla.salariosadicionales ADD COLUMN IF NOT EXISTS numeropartida integer;

-- Planilla a debitar: p_tipo 1 = salarios pagados en p_fechapagado, 2 = salarios adicionales del concepto.
-- Solo lo que aun no se proceso contablemente; acreditar = marcado como listo.
CREATE OR REPLACE FUNCTION planilla.sp_detalle_planilla_nd(p_sucursal varchar, p_fechapagado date, p_conceptoid integer, p_tipo integer)
    RETURNS TABLE (codigoempleado varchar, nombre text, monto numeric, acreditar boolean) AS $$
    SELECT d.codigoempleado::varchar, trim(e.primernombre || ' ' || e.segundonombre || ' ' || e.primerapellido || ' ' || e.segundoapellido),
           d.salarioneto, d.listoparaprocesar
    FROM planilla.detalleplanilla d LEFT JOIN planilla.empleados e ON e.codigoempleado = d.codigoempleado
    WHERE p_tipo = 1 AND d.sucursal = p_sucursal AND d.fechapagado = p_fechapagado AND NOT d.procesadocontablemente
    UNION ALL
    SELECT s.codigoempleado::varchar, trim(e.primernombre || ' ' || e.segundonombre || ' ' || e.primerapellido || ' ' || e.segundoapellido),
           s.monto, s.listaparaprocesar
    FROM planilla.salariosadicionales s LEFT JOIN planilla.empleados e ON e.codigoempleado = s.codigoempleado
    WHERE p_tipo = 2 AND s.sucursal = p_sucursal AND s.conceptoid = p_conceptoid AND NOT s.procesadocontablemente
    ORDER BY 2;
$$ LANGUAGE sql;

CREATE TABLE IF NOT EXISTS planilla.deducciones (iddeduccion serial PRIMARY KEY);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS tipodeduccion integer;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS montototal numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS codigoempleado varchar(10);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS fechaotorgado date;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS montoxperiodo numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS cancelado boolean DEFAULT false;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS primerpago date;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS sucursal varchar(4);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS deducirpor integer;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS concepto varchar(100);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS conceptoid integer;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS anio integer;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS observaciones varchar(250);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS reembolsoid integer;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS saldo numeric(14,2) DEFAULT 0;

CREATE TABLE IF NOT EXISTS planilla.conceptos_deducciones (iddeduccion integer, concepto varchar(100));

-- Dos formas de 9 argumentos: el ultimo es el concepto (deducir por salario adicional) o el reembolso que la origina.
-- anio: el del primer pago; conceptoid: el concepto de salario adicional de ese anio en la sucursal.
CREATE OR REPLACE FUNCTION planilla.insertar_deducciones(p_tipodeduccion integer, p_montototal numeric, p_codigoempleado varchar,
    p_fechaotorgado date, p_montoperiodo numeric, p_primerpago date, p_sucursal varchar, p_deducirpor integer, p_concepto varchar)
    RETURNS integer AS $$
    INSERT INTO planilla.deducciones (tipodeduccion, montototal, codigoempleado, fechaotorgado, montoxperiodo, primerpago, sucursal,
        deducirpor, concepto, saldo, cancelado, anio, conceptoid)
    VALUES (p_tipodeduccion, p_montototal, p_codigoempleado, p_fechaotorgado, p_montoperiodo, p_primerpago, p_sucursal, p_deducirpor,
        p_concepto, p_montototal, false, extract(year FROM p_primerpago)::integer,
        (SELECT c.conceptoid FROM planilla.conceptos c WHERE c.concepto = p_concepto AND c.sucursal = p_sucursal
          ORDER BY c.anio = extract(year FROM p_primerpago) DESC, c.anio DESC LIMIT 1))
    RETURNING iddeduccion;
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION planilla.insertar_deducciones(p_tipodeduccion integer, p_montototal numeric, p_codigoempleado varchar,
    p_fechaotorgado date, p_montoperiodo numeric, p_primerpago date, p_sucursal varchar, p_deducirpor integer, p_reembolsoid integer)
    RETURNS integer AS $$
    INSERT INTO planilla.deducciones (tipodeduccion, montototal, codigoempleado, fechaotorgado, montoxperiodo, primerpago, sucursal,
        deducirpor, reembolsoid, saldo, cancelado, anio)
    VALUES (p_tipodeduccion, p_montototal, p_codigoempleado, p_fechaotorgado, p_montoperiodo, p_primerpago, p_sucursal, p_deducirpor,
        p_reembolsoid, p_montototal, false, extract(year FROM p_primerpago)::integer)
    RETURNING iddeduccion;
$$ LANGUAGE sql;

-- Abonos a cuentas por pagar ligados a un reembolso (los borra la modificacion de una N/D).
CREATE TABLE IF NOT EXISTS public.movimientocxp (id serial PRIMARY KEY);
ALTER TABLE public.movimientocxp ADD COLUMN IF NOT EXISTS reembolsoid integer;

-- Reembolso ligado a un cheque o nota de debito ("ND-" + numero): devuelve su id.
CREATE OR REPLACE FUNCTION contabilidad.sp_insert_reembolso(p_numerodocumento varchar, p_fecha date, p_numerocuentabancaria varchar,
    p_codigobanco integer) RETURNS integer AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO contabilidad.reembolso_cheque (numerodocumento, fecha, numerocuentabancaria, codigobanco)
    VALUES (p_numerodocumento, p_fecha, p_numerocuentabancaria, p_codigobanco) RETURNING reembolsoid INTO v_id;
    RETURN v_id;
END $$ LANGUAGE plpgsql;

-- Comprobante de nota de debito: datos de la nota repetidos en cada linea de su asiento.
CREATE OR REPLACE FUNCTION public.ft_datos_comprobante_nota_debito(p_numerotransaccion integer)
    RETURNS TABLE (numerotransaccion integer, fecha timestamp, numerocuenta varchar, bancodescripcion varchar, monto numeric,
                   pagado_a varchar, concepto_pago varchar, razon varchar, ref_numero varchar, numeropartida integer,
                   codigocuenta varchar, descripcion varchar, debe numeric, haber numeric) AS $$
BEGIN
    RETURN QUERY SELECT nd.numerotransaccion::integer, nd.fecha::timestamp, trim(nd.numerocuenta)::varchar, bco.bancodescripcion::varchar,
           nd.monto::numeric, nd.pagado_a::varchar, nd.concepto_pago::varchar, nd.razon::varchar, nd.ref_numero::varchar,
           nd.numeropartida::integer, pd.codigocuenta::varchar, c.nombre::varchar, pd.debe::numeric, pd.haber::numeric
    FROM public.b_notadebito nd
    LEFT JOIN public.b_banco bco ON bco.codigobanco = nd.codigobanco
    LEFT JOIN contabilidad.partidadetalle pd ON pd.numeropartida = nd.numeropartida
    LEFT JOIN contabilidad.cuentas c ON c.codigocuenta = pd.codigocuenta
    WHERE nd.numerotransaccion = p_numerotransaccion
    ORDER BY pd.id;
END $$ LANGUAGE plpgsql;

-- Abonos a deducciones de empleados pagados con un cheque o una nota de debito.
CREATE TABLE IF NOT EXISTS planilla.pagos_deducciones (id serial PRIMARY KEY);
ALTER TABLE planilla.pagos_deducciones ADD COLUMN IF NOT EXISTS iddeduccion integer;
ALTER TABLE planilla.pagos_deducciones ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.pagos_deducciones ADD COLUMN IF NOT EXISTS numerocheque varchar(30);
ALTER TABLE planilla.pagos_deducciones ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE planilla.pagos_deducciones ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE planilla.pagos_deducciones ADD COLUMN IF NOT EXISTS fecha date;
