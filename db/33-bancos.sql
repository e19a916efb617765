-- Bancos: bancos y su configuracion por sucursal, cuentas bancarias, chequeras y cheques,
-- movimientos bancarios (cheques, depositos, notas de credito y debito), conciliaciones, y las funciones
-- que leen y escriben esos datos. Tablas que otras partes tambien usan: CREATE TABLE IF NOT EXISTS con
-- la llave y ADD COLUMN IF NOT EXISTS para el resto.
-- Tipos de documento bancario (b_tipo_documento): 1 cheque, 2 deposito, 3 nota de credito, 4 nota de debito.
-- Cheques y notas de debito salen de la cuenta (debito); depositos y notas de credito entran (credito).
CREATE SCHEMA IF NOT EXISTS contabilidad;
CREATE SCHEMA IF NOT EXISTS planilla;

-- ---------------------------------------------------------------- catalogos
CREATE TABLE IF NOT EXISTS contabilidad.monedas (codigomoneda varchar(5) PRIMARY KEY);
ALTER TABLE contabilidad.monedas ADD COLUMN IF NOT EXISTS descripcion varchar(60);
ALTER TABLE contabilidad.monedas ADD COLUMN IF NOT EXISTS signo varchar(5);

CREATE TABLE IF NOT EXISTS public.localidades (sucursal varchar(5) PRIMARY KEY);
ALTER TABLE public.localidades ADD COLUMN IF NOT EXISTS descripcion varchar(100);
ALTER TABLE public.localidades ADD COLUMN IF NOT EXISTS activa boolean DEFAULT true;

CREATE TABLE IF NOT EXISTS public.b_banco (codigobanco integer PRIMARY KEY);
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS bancodescripcion varchar(100);
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS nombrecorto varchar(30);
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS r integer DEFAULT 255;
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS g integer DEFAULT 255;
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS b integer DEFAULT 255;
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS archivologo varchar(100) DEFAULT '';
CREATE UNIQUE INDEX IF NOT EXISTS b_banco_codigobanco ON public.b_banco (codigobanco);

-- Carpeta de los logos de los bancos en cada sucursal (sin codigobanco: se cruza con todos los bancos)
CREATE TABLE IF NOT EXISTS public.b_configuracionbancos (sucursal varchar(5) PRIMARY KEY);
ALTER TABLE public.b_configuracionbancos ADD COLUMN IF NOT EXISTS directorio varchar(200) DEFAULT '';
CREATE UNIQUE INDEX IF NOT EXISTS b_configuracionbancos_sucursal ON public.b_configuracionbancos (sucursal);

CREATE TABLE IF NOT EXISTS public.b_tipo_cuenta (codigotipocuenta integer PRIMARY KEY);
ALTER TABLE public.b_tipo_cuenta ADD COLUMN IF NOT EXISTS descripcion varchar(60);

CREATE TABLE IF NOT EXISTS public.b_tipo_documento (codigotipodocumento integer PRIMARY KEY);
ALTER TABLE public.b_tipo_documento ADD COLUMN IF NOT EXISTS descripcion varchar(60);
ALTER TABLE public.b_tipo_documento ADD COLUMN IF NOT EXISTS abreviatura varchar(5);

CREATE TABLE IF NOT EXISTS public.b_cuentasbancarias (numerocuenta varchar(30), codigobanco integer);
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS dueniocuenta varchar(150) DEFAULT '';
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS abiertaen varchar(5) DEFAULT '';
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS codigotipocuenta integer;
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS codigomoneda integer DEFAULT 1;
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS nivelseguridad integer DEFAULT 1;
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS inactiva boolean DEFAULT false;
CREATE UNIQUE INDEX IF NOT EXISTS b_cuentasbancarias_cuenta_banco ON public.b_cuentasbancarias (numerocuenta, codigobanco);

-- ---------------------------------------------------------------- movimientos y documentos
-- Un movimiento por documento; su numerotransaccion es el del documento en su propia tabla.
CREATE TABLE IF NOT EXISTS public.b_movimientosbancos (numerotransaccion serial PRIMARY KEY);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS codigotipodocumento integer;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS fecha date DEFAULT current_date;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS monto numeric(18,2) DEFAULT 0;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS descripcion varchar(500) DEFAULT '';
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS lugar varchar(5);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS conciliado boolean DEFAULT false;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS para_conciliar boolean DEFAULT false;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS numeroconciliacion integer;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS fechaconciliacion date;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS usuarioconcilio varchar(30);
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS fechaprocesadocontablemente date;
ALTER TABLE public.b_movimientosbancos ADD COLUMN IF NOT EXISTS numeropartida integer;

-- Cheques: b_insert_cheques crea la chequera (un registro en blanco por numero, estadocheque 0); el
-- posteo de un cheque lo llena y le da su movimiento. estadocheque: 0 en blanco, 1 emitido, 4 auditado.
CREATE TABLE IF NOT EXISTS public.b_cheques (numerocuenta varchar(30), codigobanco integer, numerodocumento integer);
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS numerotransaccion integer;
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS beneficiario varchar(200) DEFAULT '';
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS nulo boolean DEFAULT false;
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS monto numeric(18,2) DEFAULT 0;
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS montoenletras varchar(300) DEFAULT '';
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS numeropartida integer;
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS estadocheque integer DEFAULT 0;
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS fechaprocesadocontablemente date;
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS codigo_empleado_anulo varchar(20);
ALTER TABLE public.b_cheques ADD COLUMN IF NOT EXISTS fechaanulado date;
CREATE UNIQUE INDEX IF NOT EXISTS b_cheques_numero ON public.b_cheques (numerocuenta, codigobanco, numerodocumento);

-- Depositos y notas: estado 1 = proforma
CREATE TABLE IF NOT EXISTS public.b_depositos (numerotransaccion integer PRIMARY KEY);
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS lugar varchar(5);
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS monto numeric(18,2) DEFAULT 0;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS estado integer DEFAULT 0;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS fechaprocesadocontablemente date;
ALTER TABLE public.b_depositos ADD COLUMN IF NOT EXISTS numeropartida integer;

CREATE TABLE IF NOT EXISTS public.b_notacredito (numerotransaccion integer PRIMARY KEY);
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS numerodocumento varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS numerocuenta varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS lugar varchar(5) NOT NULL DEFAULT '';
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS monto numeric(18,2) DEFAULT 0;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS estado integer DEFAULT 0;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS fechaprocesadocontablemente date;
ALTER TABLE public.b_notacredito ADD COLUMN IF NOT EXISTS numeropartida integer;

CREATE TABLE IF NOT EXISTS public.b_notadebito (numerotransaccion integer PRIMARY KEY);
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS numerodocumento varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS numerocuenta varchar(30) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS lugar varchar(5) NOT NULL DEFAULT '';
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS monto numeric(18,2) DEFAULT 0;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS estado integer DEFAULT 0;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS fechaprocesadocontablemente date;
ALTER TABLE public.b_notadebito ADD COLUMN IF NOT EXISTS numeropartida integer NOT NULL DEFAULT 0;

-- ---------------------------------------------------------------- conciliaciones
CREATE TABLE IF NOT EXISTS public.b_conciliacion (numeroconciliacion serial PRIMARY KEY);
ALTER TABLE public.b_conciliacion ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE public.b_conciliacion ADD COLUMN IF NOT EXISTS usuario varchar(30);
ALTER TABLE public.b_conciliacion ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.b_conciliacion ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_conciliacion ADD COLUMN IF NOT EXISTS fechahora timestamp DEFAULT now();

-- tipo: 0 conciliado y no contabilizado, 1 conciliado y contabilizado, 2 no conciliado y contabilizado,
-- 3 no conciliado y no contabilizado. debe_haber: 1 debito (sale), 2 credito (entra).
CREATE TABLE IF NOT EXISTS public.b_conciliacion_detalle (id serial PRIMARY KEY);
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS numeroconciliacion integer;
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS monto numeric(18,2) DEFAULT 0;
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS debe_haber integer;
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS descripcion varchar(500);
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS fechadocumento date;
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS tipo integer;
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS codigotipodocumento integer;
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS numerotransaccion integer;
ALTER TABLE public.b_conciliacion_detalle ADD COLUMN IF NOT EXISTS procesado boolean;

-- ---------------------------------------------------------------- cuentas bancarias
-- Busqueda por frase en numero, titular, banco o tipo de cuenta (tabla cuentasbancarias de dsFacturasCaja)
CREATE OR REPLACE FUNCTION public.b_sp_buscar_cuentas_bancarias(p_frase varchar)
RETURNS TABLE (numerocuenta varchar, codigobanco integer, nombrebanco varchar, codigotipocuenta integer,
               tipocuenta varchar, valor1 varchar, valor2 varchar)
LANGUAGE sql STABLE AS $$
    SELECT cb.numerocuenta, cb.codigobanco, ba.bancodescripcion, cb.codigotipocuenta, tc.descripcion,
           cb.dueniocuenta, cb.abiertaen
    FROM public.b_cuentasbancarias cb
    JOIN public.b_banco ba ON ba.codigobanco = cb.codigobanco
    LEFT JOIN public.b_tipo_cuenta tc ON tc.codigotipocuenta = cb.codigotipocuenta
    WHERE coalesce(p_frase, '') = ''
       OR cb.numerocuenta || ' ' || coalesce(cb.dueniocuenta, '') || ' ' || coalesce(ba.bancodescripcion, '')
          || ' ' || coalesce(tc.descripcion, '') ILIKE '%' || p_frase || '%'
    ORDER BY ba.bancodescripcion, cb.numerocuenta;
$$;

CREATE OR REPLACE FUNCTION public.b_sp_insert_cuentasbancarias(p_numerocuenta varchar, p_codigobanco integer,
    p_dueniocuenta varchar, p_abiertaen varchar, p_codigotipocuenta integer, p_codigomoneda integer, p_nivelseguridad integer)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM public.b_cuentasbancarias WHERE numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco) THEN
        RAISE EXCEPTION 'La cuenta % ya existe en el banco %', p_numerocuenta, p_codigobanco;
    END IF;
    INSERT INTO public.b_cuentasbancarias (numerocuenta, codigobanco, dueniocuenta, abiertaen, codigotipocuenta, codigomoneda, nivelseguridad, inactiva)
    VALUES (p_numerocuenta, p_codigobanco, p_dueniocuenta, p_abiertaen, p_codigotipocuenta, p_codigomoneda, p_nivelseguridad, false);
    RETURN 1;
END $$;

CREATE OR REPLACE FUNCTION public.b_sp_update_cuentasbancarias(p_numerocuenta varchar, p_codigobanco integer,
    p_dueniocuenta varchar, p_abiertaen varchar, p_codigotipocuenta integer, p_codigomoneda integer, p_nivelseguridad integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
    UPDATE public.b_cuentasbancarias SET dueniocuenta = p_dueniocuenta, abiertaen = p_abiertaen,
           codigotipocuenta = p_codigotipocuenta, codigomoneda = p_codigomoneda, nivelseguridad = p_nivelseguridad
    WHERE numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco;
    GET DIAGNOSTICS n = ROW_COUNT;
    RETURN n;
END $$;

-- Chequera: un cheque en blanco por numero del rango; un numero repetido viola el indice unico.
CREATE OR REPLACE FUNCTION public.b_insert_cheques(p_numerocuenta varchar, p_codigobanco integer, p_desde integer, p_hasta integer)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO public.b_cheques (numerocuenta, codigobanco, numerodocumento, estadocheque, nulo, monto)
    SELECT p_numerocuenta, p_codigobanco, n, 0, false, 0 FROM generate_series(p_desde, p_hasta) n;
    RETURN p_hasta - p_desde + 1;
END $$;

-- ---------------------------------------------------------------- estado de cuenta
CREATE OR REPLACE FUNCTION public.b_debito(p_tipo integer, p_monto numeric) RETURNS numeric
LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN p_tipo IN (1, 4) THEN coalesce(p_monto, 0) ELSE 0 END $$;
CREATE OR REPLACE FUNCTION public.b_credito(p_tipo integer, p_monto numeric) RETURNS numeric
LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN p_tipo IN (2, 3) THEN coalesce(p_monto, 0) ELSE 0 END $$;

-- Movimientos de la cuenta entre dos fechas; los saldos los calcula el formulario (quedan en 0 aqui).
CREATE OR REPLACE FUNCTION public.b_sp_devuelve_movimientos_bancos(p_desde date, p_hasta date, p_numerocuenta varchar, p_codigobanco integer)
RETURNS TABLE (numerotransaccion integer, fecha date, numerocuenta varchar, codigobanco integer, tipodocumento integer,
               monto numeric, numerodocumento varchar, debito numeric, credito numeric, saldo numeric, saldoenbancos numeric,
               conciliado boolean, valor1 integer, descripcion varchar, valor2 integer, saldochequessincobrar numeric,
               ordenid bigint, lugar varchar)
LANGUAGE sql STABLE AS $$
    SELECT m.numerotransaccion, m.fecha, m.numerocuenta, m.codigobanco, m.codigotipodocumento, m.monto, m.numerodocumento,
           public.b_debito(m.codigotipodocumento, m.monto), public.b_credito(m.codigotipodocumento, m.monto),
           0::numeric, 0::numeric, coalesce(m.conciliado, false), m.numeroconciliacion, m.descripcion, m.numeropartida,
           0::numeric, row_number() OVER (ORDER BY m.fecha, m.numerotransaccion), m.lugar
    FROM public.b_movimientosbancos m
    WHERE m.numerocuenta = p_numerocuenta AND m.codigobanco = p_codigobanco AND m.fecha BETWEEN p_desde AND p_hasta;
$$;

-- Version limitada (cuentas de nivel de seguridad 2 para un usuario sin permiso): solo los cheques.
CREATE OR REPLACE FUNCTION public.b_sp_devuelve_movimientoslimitado(p_desde date, p_hasta date, p_numerocuenta varchar, p_codigobanco integer)
RETURNS TABLE (numerotransaccion integer, fecha date, numerocuenta varchar, codigobanco integer, tipodocumento integer,
               monto numeric, numerodocumento varchar, debito numeric, credito numeric, saldo numeric, saldoenbancos numeric,
               conciliado boolean, valor1 integer, descripcion varchar, valor2 integer, saldochequessincobrar numeric,
               ordenid bigint, lugar varchar)
LANGUAGE sql STABLE AS $$
    SELECT * FROM public.b_sp_devuelve_movimientos_bancos(p_desde, p_hasta, p_numerocuenta, p_codigobanco) t
    WHERE t.tipodocumento = 1;
$$;

-- Saldos: de libros y del banco (solo lo conciliado) antes de Desde y al cierre de Hasta; valor1 es el
-- saldo de los cheques sin cobrar (no conciliados) anteriores a Desde, con signo de debito.
CREATE OR REPLACE FUNCTION public.b_devuelve_saldo_banco(p_numerocuenta varchar, p_codigobanco integer, p_desde date, p_hasta date)
RETURNS TABLE (saldoanterior numeric, saldoanteriorbanco numeric, saldofooter numeric, saldobancofooter numeric, valor1 numeric)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(CASE WHEN m.fecha < p_desde THEN public.b_credito(t, m.monto) - public.b_debito(t, m.monto) END), 0),
           coalesce(sum(CASE WHEN m.fecha < p_desde AND m.conciliado THEN public.b_credito(t, m.monto) - public.b_debito(t, m.monto) END), 0),
           coalesce(sum(CASE WHEN m.fecha <= p_hasta THEN public.b_credito(t, m.monto) - public.b_debito(t, m.monto) END), 0),
           coalesce(sum(CASE WHEN m.fecha <= p_hasta AND m.conciliado THEN public.b_credito(t, m.monto) - public.b_debito(t, m.monto) END), 0),
           coalesce(sum(CASE WHEN m.fecha < p_desde AND t = 1 AND NOT coalesce(m.conciliado, false) THEN -m.monto END), 0)
    FROM (SELECT *, codigotipodocumento AS t FROM public.b_movimientosbancos
          WHERE numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco) m;
$$;

-- Borra un deposito o nota (no conciliado) con su movimiento; los cheques no se borran aqui.
CREATE OR REPLACE FUNCTION public.b_delete_transaccion(p_tipodocumento integer, p_numerotransaccion integer, p_numerocuenta varchar, p_codigobanco integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
    IF EXISTS (SELECT 1 FROM public.b_movimientosbancos WHERE numerotransaccion = p_numerotransaccion AND conciliado) THEN
        RAISE EXCEPTION 'La transaccion % ya fue conciliada', p_numerotransaccion;
    END IF;
    IF p_tipodocumento = 2 THEN DELETE FROM public.b_depositos WHERE numerotransaccion = p_numerotransaccion;
    ELSIF p_tipodocumento = 3 THEN DELETE FROM public.b_notacredito WHERE numerotransaccion = p_numerotransaccion;
    ELSIF p_tipodocumento = 4 THEN DELETE FROM public.b_notadebito WHERE numerotransaccion = p_numerotransaccion;
    ELSE RAISE EXCEPTION 'Solo se borran depositos y notas de credito o debito';
    END IF;
    DELETE FROM public.b_movimientosbancos
    WHERE numerotransaccion = p_numerotransaccion AND numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco;
    GET DIAGNOSTICS n = ROW_COUNT;
    RETURN n;
END $$;

-- ---------------------------------------------------------------- contabilizacion de un documento
CREATE OR REPLACE FUNCTION public.b_detalle_contabilizacion(p_numerotransaccion integer, p_tipodocumento integer)
RETURNS TABLE (procesadocontablemente boolean, numeropartida integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(m.procesadocontablemente, false), coalesce(m.numeropartida, 0)
    FROM public.b_movimientosbancos m
    WHERE m.numerotransaccion = p_numerotransaccion AND m.codigotipodocumento = p_tipodocumento;
$$;

-- Cambia la marca de contabilizado y la partida del movimiento y de su documento.
CREATE OR REPLACE FUNCTION public.b_actualizarcambpos(p_numerotransaccion integer, p_tipodocumento integer, p_procesado boolean, p_numeropartida integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE f date := CASE WHEN p_procesado THEN current_date END;
BEGIN
    UPDATE public.b_movimientosbancos SET procesadocontablemente = p_procesado, numeropartida = p_numeropartida,
           fechaprocesadocontablemente = CASE WHEN p_procesado THEN coalesce(fechaprocesadocontablemente, f) END
    WHERE numerotransaccion = p_numerotransaccion;
    IF p_tipodocumento = 1 THEN
        UPDATE public.b_cheques SET procesadocontablemente = p_procesado, numeropartida = p_numeropartida,
               fechaprocesadocontablemente = CASE WHEN p_procesado THEN coalesce(fechaprocesadocontablemente, f) END
        WHERE numerotransaccion = p_numerotransaccion;
    ELSIF p_tipodocumento = 2 THEN
        UPDATE public.b_depositos SET procesadocontablemente = p_procesado, numeropartida = p_numeropartida,
               fechaprocesadocontablemente = CASE WHEN p_procesado THEN coalesce(fechaprocesadocontablemente, f) END
        WHERE numerotransaccion = p_numerotransaccion;
    ELSIF p_tipodocumento = 3 THEN
        UPDATE public.b_notacredito SET procesadocontablemente = p_procesado, numeropartida = p_numeropartida,
               fechaprocesadocontablemente = CASE WHEN p_procesado THEN coalesce(fechaprocesadocontablemente, f) END
        WHERE numerotransaccion = p_numerotransaccion;
    ELSIF p_tipodocumento = 4 THEN
        UPDATE public.b_notadebito SET procesadocontablemente = p_procesado, numeropartida = coalesce(p_numeropartida, 0),
               fechaprocesadocontablemente = CASE WHEN p_procesado THEN coalesce(fechaprocesadocontablemente, f) END
        WHERE numerotransaccion = p_numerotransaccion;
    END IF;
    RETURN 1;
END $$;

-- ---------------------------------------------------------------- conciliacion bancaria
CREATE OR REPLACE FUNCTION public.b_sp_devuelve_saldo_conciliados_anteriores(p_numerocuenta varchar, p_codigobanco integer, p_desde date)
RETURNS TABLE (saldo_normal_anterior numeric, saldo_libros numeric, saldoconciliado numeric, valor1 numeric, valor2 numeric)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(public.b_credito(m.codigotipodocumento, m.monto) - public.b_debito(m.codigotipodocumento, m.monto)), 0),
           coalesce(sum(CASE WHEN m.procesadocontablemente THEN public.b_credito(m.codigotipodocumento, m.monto) - public.b_debito(m.codigotipodocumento, m.monto) END), 0),
           coalesce(sum(CASE WHEN m.conciliado THEN public.b_credito(m.codigotipodocumento, m.monto) - public.b_debito(m.codigotipodocumento, m.monto) END), 0),
           coalesce(sum(public.b_credito(m.codigotipodocumento, m.monto)), 0),
           coalesce(sum(public.b_debito(m.codigotipodocumento, m.monto)), 0)
    FROM public.b_movimientosbancos m
    WHERE m.numerocuenta = p_numerocuenta AND m.codigobanco = p_codigobanco AND m.fecha < p_desde;
$$;

-- Movimientos con su estado de conciliacion y los saldos corridos (normal = libros, conciliado = banco),
-- partiendo de los saldos anteriores a Desde. valor1 es el numero de conciliacion del movimiento.
CREATE OR REPLACE FUNCTION public.b_sp_devuelve_movimientos_bancos_conciliados(p_desde date, p_hasta date, p_numerocuenta varchar, p_codigobanco integer)
RETURNS TABLE (numerotransaccion integer, fecha date, numerocuenta varchar, codigobanco integer, tipodocumento integer,
               monto numeric, numerodocumento varchar, debito numeric, credito numeric, conciliado boolean, descripcion varchar,
               ordenid bigint, lugar varchar, conciliar boolean, saldonormal numeric, saldolibros numeric, saldoconciliado numeric,
               procesadocontablemente boolean, saldo numeric, valor1 integer, valor2 integer, saldochequessincobrar numeric,
               saldoenbancos numeric, fechaprocesadocontablemente date)
LANGUAGE sql STABLE AS $$
    WITH ant AS (SELECT * FROM public.b_sp_devuelve_saldo_conciliados_anteriores(p_numerocuenta, p_codigobanco, p_desde)),
    mov AS (
        SELECT m.*, public.b_debito(m.codigotipodocumento, m.monto) AS deb, public.b_credito(m.codigotipodocumento, m.monto) AS cre,
               row_number() OVER (ORDER BY m.fecha, m.numerotransaccion) AS orden
        FROM public.b_movimientosbancos m
        WHERE m.numerocuenta = p_numerocuenta AND m.codigobanco = p_codigobanco AND m.fecha BETWEEN p_desde AND p_hasta)
    SELECT m.numerotransaccion, m.fecha, m.numerocuenta, m.codigobanco, m.codigotipodocumento, m.monto, m.numerodocumento,
           m.deb, m.cre, coalesce(m.conciliado, false), m.descripcion, m.orden, m.lugar, coalesce(m.para_conciliar, false),
           ant.saldo_normal_anterior + sum(m.cre - m.deb) OVER w,
           ant.saldo_libros + sum(CASE WHEN m.procesadocontablemente THEN m.cre - m.deb ELSE 0 END) OVER w,
           ant.saldoconciliado + sum(CASE WHEN m.conciliado THEN m.cre - m.deb ELSE 0 END) OVER w,
           coalesce(m.procesadocontablemente, false),
           ant.saldo_normal_anterior + sum(m.cre - m.deb) OVER w,
           m.numeroconciliacion, m.numeropartida,
           sum(CASE WHEN m.codigotipodocumento = 1 AND NOT coalesce(m.conciliado, false) THEN -m.deb ELSE 0 END) OVER w,
           ant.saldoconciliado + sum(CASE WHEN m.conciliado THEN m.cre - m.deb ELSE 0 END) OVER w,
           m.fechaprocesadocontablemente
    FROM mov m, ant
    WINDOW w AS (ORDER BY m.orden)
    ORDER BY m.orden;
$$;

CREATE OR REPLACE FUNCTION public.b_insert_conciliacion(p_fecha date, p_usuario varchar, p_numerocuenta varchar, p_codigobanco integer)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO public.b_conciliacion (fecha, usuario, numerocuenta, codigobanco)
    VALUES (p_fecha, p_usuario, p_numerocuenta, p_codigobanco) RETURNING numeroconciliacion;
$$;

CREATE OR REPLACE FUNCTION public.b_insert_conciliacion_detalle(p_numeroconciliacion integer, p_numerodocumento varchar, p_monto numeric,
    p_debe_haber integer, p_descripcion varchar, p_fechadocumento date, p_numerocuenta varchar, p_codigobanco integer, p_tipo integer,
    p_codigotipodocumento integer, p_numerotransaccion integer, p_procesado boolean)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO public.b_conciliacion_detalle (numeroconciliacion, numerodocumento, monto, debe_haber, descripcion, fechadocumento,
        numerocuenta, codigobanco, tipo, codigotipodocumento, numerotransaccion, procesado)
    VALUES (p_numeroconciliacion, p_numerodocumento, p_monto, p_debe_haber, p_descripcion, p_fechadocumento, p_numerocuenta,
        p_codigobanco, p_tipo, p_codigotipodocumento, p_numerotransaccion, p_procesado) RETURNING id;
$$;

-- Marca el movimiento como conciliado en esa conciliacion (y quita su marca de "por conciliar").
CREATE OR REPLACE FUNCTION public.b_update_conciliacion(p_numeroconciliacion integer, p_usuario varchar, p_fechaconciliacion date, p_numerotransaccion integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
    UPDATE public.b_movimientosbancos SET conciliado = true, para_conciliar = false, numeroconciliacion = p_numeroconciliacion,
           usuarioconcilio = p_usuario, fechaconciliacion = p_fechaconciliacion
    WHERE numerotransaccion = p_numerotransaccion;
    GET DIAGNOSTICS n = ROW_COUNT;
    RETURN n;
END $$;

-- ---------------------------------------------------------------- cheques: auditoria, modificacion, anulacion
CREATE OR REPLACE FUNCTION public.b_update_cheques(p_numeropartida integer, p_numerotransaccion integer, p_fecha date, p_beneficiario varchar, p_concepto varchar)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.b_cheques SET fecha = p_fecha, beneficiario = p_beneficiario WHERE numerotransaccion = p_numerotransaccion;
    UPDATE public.b_movimientosbancos SET fecha = p_fecha, descripcion = p_beneficiario WHERE numerotransaccion = p_numerotransaccion;
    UPDATE contabilidad.partida SET fecha = p_fecha, concepto = p_concepto WHERE numeropartida = p_numeropartida;
    RETURN 1;
END $$;

-- Anula el cheque y su partida: el cheque queda nulo (monto 0 en el movimiento) y la partida nula sin lineas.
CREATE OR REPLACE FUNCTION public.v2_b_sp_anular_cheque(p_numerotransaccion integer, p_numeropartida integer, p_codigo_empleado_anulo varchar)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM public.b_movimientosbancos WHERE numerotransaccion = p_numerotransaccion AND conciliado) THEN
        RAISE EXCEPTION 'El cheque ya fue conciliado y no puede anularse';
    END IF;
    UPDATE public.b_cheques SET nulo = true, codigo_empleado_anulo = p_codigo_empleado_anulo, fechaanulado = current_date
    WHERE numerotransaccion = p_numerotransaccion;
    UPDATE public.b_movimientosbancos SET monto = 0, descripcion = 'ANULADO: ' || coalesce(descripcion, '')
    WHERE numerotransaccion = p_numerotransaccion;
    UPDATE contabilidad.partida SET nula = true WHERE numeropartida = p_numeropartida;
    DELETE FROM contabilidad.partidadetalle WHERE numeropartida = p_numeropartida;
    RETURN 1;
END $$;

-- Audita (estadocheque 4) o desaudita (vuelve a 1) el cheque, y marca su partida igual.
CREATE OR REPLACE FUNCTION public.b_sp_auditar_cheque(p_numerotransaccion integer, p_numeropartida integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE nuevo integer;
BEGIN
    UPDATE public.b_cheques SET estadocheque = CASE WHEN estadocheque = 4 THEN 1 ELSE 4 END
    WHERE numerotransaccion = p_numerotransaccion RETURNING estadocheque INTO nuevo;
    IF nuevo IS NULL THEN
        RAISE EXCEPTION 'No existe el cheque de la transaccion %', p_numerotransaccion;
    END IF;
    UPDATE contabilidad.partida SET partidaauditada = (nuevo = 4) WHERE numeropartida = p_numeropartida;
    RETURN nuevo;
END $$;

-- Postea un cheque de la chequera (frmPosteoChequesBancos): partida (debe la cuenta contable elegida, haber la
-- cuenta contable del banco), movimiento bancario y el cheque en blanco queda emitido. Devuelve la transaccion.
CREATE OR REPLACE FUNCTION public.b_sp_insert_cheque(p_numerocuenta varchar, p_codigobanco integer, p_numerocheque integer, p_fecha date,
    p_beneficiario varchar, p_monto numeric, p_montoenletras varchar, p_concepto varchar, p_sucursal varchar, p_cuentadebe varchar)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    v_partida integer;
    v_transaccion integer;
    v_cuentabanco varchar;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM public.b_cheques WHERE numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco
                   AND numerodocumento = p_numerocheque AND numerotransaccion IS NULL) THEN
        RAISE EXCEPTION 'El cheque % no esta disponible en la chequera de la cuenta %', p_numerocheque, p_numerocuenta;
    END IF;
    SELECT codigocuenta INTO v_cuentabanco FROM public.b_conf_bancos_contabilidad
    WHERE numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco ORDER BY tipotransaccion <> 1 LIMIT 1;
    IF v_cuentabanco IS NULL THEN
        SELECT codigocuenta INTO v_cuentabanco FROM contabilidad.cuentas_parametros_partida WHERE clave = 'BANCOS_DEPOSITOS';
    END IF;
    v_partida := contabilidad.sp_insert_partida(p_fecha, p_concepto, 'CH', p_sucursal);
    PERFORM contabilidad.sp_insert_partidadetalle(v_partida, p_cuentadebe, p_monto, 0, p_sucursal, 0, false);
    PERFORM contabilidad.sp_insert_partidadetalle(v_partida, v_cuentabanco, 0, p_monto, p_sucursal, 0, false);
    INSERT INTO public.b_movimientosbancos (numerocuenta, codigobanco, codigotipodocumento, numerodocumento, fecha, monto, descripcion,
        lugar, conciliado, procesadocontablemente, fechaprocesadocontablemente, numeropartida)
    VALUES (p_numerocuenta, p_codigobanco, 1, p_numerocheque::varchar, p_fecha, p_monto, p_beneficiario, p_sucursal, false, true, p_fecha, v_partida)
    RETURNING numerotransaccion INTO v_transaccion;
    UPDATE public.b_cheques SET numerotransaccion = v_transaccion, beneficiario = p_beneficiario, monto = p_monto, fecha = p_fecha,
           montoenletras = coalesce(p_montoenletras, ''), numeropartida = v_partida, estadocheque = 1, nulo = false,
           procesadocontablemente = true, fechaprocesadocontablemente = p_fecha
    WHERE numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco AND numerodocumento = p_numerocheque;
    RETURN v_transaccion;
END $$;

-- ---------------------------------------------------------------- libro de bancos
-- Cierre del libro de bancos a una fecha (el reporte pasa la fecha inicial y el codigo del banco): saldo inicial
-- antes de la fecha y los totales del debe (entradas) y del haber (salidas) del periodo del libro. La cuenta y el
-- fin del periodo son los del libro que b_devuelve_libro_bancos acaba de dar en esta sesion (del mismo banco y
-- desde la misma fecha); sin el, todas las cuentas del banco y el mes que empieza en la fecha. Las columnas 0-5
-- siguen las del detalle del libro (numero, fecha, -, partida, conciliado, referencia).
CREATE OR REPLACE FUNCTION public.b_cierrebancario(p_fecha date, p_codigobanco integer)
RETURNS TABLE (numerodocumento varchar, fecha date, codigobanco integer, numeropartida varchar, conciliado varchar, referencia varchar,
               saldoinicial numeric, totaldebe numeric, totalhaber numeric)
LANGUAGE sql STABLE AS $$
    WITH libro AS (SELECT split_part(v, '|', 3) AS cuenta, split_part(v, '|', 4) AS hasta
                   FROM coalesce(current_setting('galnelin.libro_bancos', true), '') v
                   WHERE split_part(v, '|', 1) = p_codigobanco::text AND split_part(v, '|', 2) = p_fecha::text),
         periodo AS (SELECT (SELECT cuenta FROM libro) AS cuenta,
                            coalesce((SELECT hasta::date FROM libro), (p_fecha + interval '1 month')::date - 1) AS hasta)
    SELECT ''::varchar, (p_fecha - 1), p_codigobanco, ''::varchar, ''::varchar, b.bancodescripcion,
           coalesce(sum(CASE WHEN m.fecha < p_fecha THEN public.b_credito(m.codigotipodocumento, m.monto) - public.b_debito(m.codigotipodocumento, m.monto) END), 0),
           coalesce(sum(CASE WHEN m.fecha BETWEEN p_fecha AND p.hasta THEN public.b_credito(m.codigotipodocumento, m.monto) END), 0),
           coalesce(sum(CASE WHEN m.fecha BETWEEN p_fecha AND p.hasta THEN public.b_debito(m.codigotipodocumento, m.monto) END), 0)
    FROM periodo p CROSS JOIN public.b_banco b
    LEFT JOIN public.b_movimientosbancos m ON m.codigobanco = b.codigobanco AND m.numerocuenta = coalesce(p.cuenta, m.numerocuenta)
    WHERE b.codigobanco = p_codigobanco
    GROUP BY b.bancodescripcion;
$$;

-- Detalle del libro de bancos (rptLibroBancos): una primera fila "SALDO INICIAL" (que el reporte llena con
-- b_cierrebancario) y los movimientos de la cuenta en el rango, con el debe (entradas) y el haber (salidas).
-- saldodeudor y saldoacreedor van vacios: el reporte los llena solo en la fila del saldo inicial. Deja el libro
-- (banco, desde, cuenta, hasta) en la sesion para que b_cierrebancario de los totales de esos mismos movimientos.
CREATE OR REPLACE FUNCTION public.b_devuelve_libro_bancos(p_desde date, p_hasta date, p_numerocuenta varchar, p_codigobanco integer)
RETURNS TABLE (numerodocumento varchar, fecha date, tipo varchar, descripcion varchar, lugar varchar, numeropartida varchar,
               conciliado varchar, referencia varchar, debe numeric, haber numeric, saldodeudor varchar, saldoacreedor varchar)
LANGUAGE sql VOLATILE AS $$
    SELECT set_config('galnelin.libro_bancos', concat_ws('|', p_codigobanco, p_desde, p_numerocuenta, p_hasta), false);
    SELECT * FROM (
        SELECT ''::varchar, (p_desde - 1), ''::varchar, 'SALDO INICIAL'::varchar, ''::varchar, ''::varchar, ''::varchar, ''::varchar,
               NULL::numeric, NULL::numeric, NULL::varchar, NULL::varchar
        UNION ALL
        SELECT * FROM (
            SELECT m.numerodocumento, m.fecha, t.abreviatura, m.descripcion, coalesce(m.lugar, ''), coalesce(m.numeropartida::varchar, ''),
                   CASE WHEN m.conciliado THEN 'C' ELSE '' END, t.descripcion,
                   public.b_credito(m.codigotipodocumento, m.monto), public.b_debito(m.codigotipodocumento, m.monto),
                   NULL::varchar, NULL::varchar
            FROM public.b_movimientosbancos m LEFT JOIN public.b_tipo_documento t ON t.codigotipodocumento = m.codigotipodocumento
            WHERE m.numerocuenta = p_numerocuenta AND m.codigobanco = p_codigobanco AND m.fecha BETWEEN p_desde AND p_hasta
            ORDER BY m.fecha, m.numerotransaccion) d
    ) x;
$$;

-- ---------------------------------------------------------------- permisos por ventana (PermisosVentana)
CREATE TABLE IF NOT EXISTS public.permisos_ventanas (ventana varchar(150), codigoempleado varchar(20));
CREATE UNIQUE INDEX IF NOT EXISTS permisos_ventanas_llave ON public.permisos_ventanas (ventana, codigoempleado);
