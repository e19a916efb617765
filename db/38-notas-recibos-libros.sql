-- Notas, recibos, libros, saldos de bancos y anulaciones (esquema).
-- Tablas que otras partes tambien usan: CREATE TABLE IF NOT EXISTS + ADD COLUMN IF NOT EXISTS.

CREATE SCHEMA IF NOT EXISTS planilla;
CREATE SCHEMA IF NOT EXISTS contabilidad;

-- Cuentas de credito de clientes
CREATE TABLE IF NOT EXISTS public.clientescredito (
    cuentacredito varchar(20) PRIMARY KEY,
    codigocliente varchar(20) NOT NULL DEFAULT '',
    nombre varchar(150) NOT NULL DEFAULT ''
);
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS rtn varchar(20) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS codigociudad integer NOT NULL DEFAULT 0;
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS activo boolean NOT NULL DEFAULT true;

-- Cajeros (emisores de recibos) y cajas
CREATE TABLE IF NOT EXISTS public.cajeros (
    codigocajero varchar(10) PRIMARY KEY,
    nombrecajero varchar(100) NOT NULL DEFAULT '',
    sucursal varchar(5) NOT NULL DEFAULT '',
    inhabilitado boolean NOT NULL DEFAULT false
);
ALTER TABLE public.cajeros ADD COLUMN IF NOT EXISTS usuario varchar(50);
ALTER TABLE public.cajeros ADD COLUMN IF NOT EXISTS clave varchar(50);
ALTER TABLE public.cajeros ADD COLUMN IF NOT EXISTS codigoempleado varchar(20);

CREATE TABLE IF NOT EXISTS public.caja (
    cajaid varchar(20) PRIMARY KEY,
    nombrecaja varchar(50) NOT NULL DEFAULT '',
    sucursal varchar(5) NOT NULL DEFAULT ''
);

-- Movimientos de las cuentas de credito: cargos (FACT, N/D) y creditos (REC, N/C) que abonan a un
-- documento (numerodocumentoref, tipodocumentoref). Un cargo se referencia a si mismo.
CREATE TABLE IF NOT EXISTS public.movimientosclientes (
    numerotransaccion integer PRIMARY KEY,
    cuentacredito varchar(20) NOT NULL,
    sucursal varchar(5) NOT NULL,
    numerodocumento varchar(30) NOT NULL,
    numerodocumentoref varchar(30),
    fechaemision timestamp NOT NULL DEFAULT now(),
    fechavencimiento timestamp,
    fechaultimopago timestamp,
    cargo numeric(14,2) NOT NULL DEFAULT 0,
    credito numeric(14,2) NOT NULL DEFAULT 0,
    numeroorden varchar(30),
    tipodocumento varchar(10) NOT NULL,
    tipodocumentoref varchar(10)
);

CREATE TABLE IF NOT EXISTS public.conceptos (
    numerotransaccion integer NOT NULL,
    numerodocumento varchar(30) NOT NULL,
    sucursal varchar(5) NOT NULL,
    numerodocumentoref varchar(30),
    motivo varchar(200),
    monto numeric(14,2),
    tipotransaccion varchar(10)
);

-- Correlativos de recibos y notas por sucursal
CREATE TABLE IF NOT EXISTS public.correlativos_cxc (
    sucursal varchar(5) NOT NULL,
    tipo varchar(5) NOT NULL,
    ultimo integer NOT NULL DEFAULT 0,
    PRIMARY KEY (sucursal, tipo)
);

-- Recibos: de clientes (tipo 1), de deducciones de empleados (2), otros conceptos (3), cheques devueltos (4)
CREATE TABLE IF NOT EXISTS public.recibos (numerorecibo varchar(30));
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS cuentacredito varchar(30);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS nombrecliente varchar(150);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS codigoemisor varchar(20);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS concepto varchar(300);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS tiporecibo integer DEFAULT 1;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS recibimosde varchar(150);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS procesadocontablemente boolean DEFAULT false;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS pendiente boolean DEFAULT true;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS fechaliberado timestamp;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS nulo boolean DEFAULT false;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS cantidad_impresiones integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS public.recibosdetalle (
    numerorecibo varchar(30) NOT NULL,
    numerodocumento varchar(30) NOT NULL,
    monto numeric(14,2) NOT NULL,
    sucursal varchar(5) NOT NULL,
    cuentacredito varchar(20),
    tipodocumentoref varchar(10)
);

-- Notas de credito y de debito a clientes
CREATE TABLE IF NOT EXISTS public.notascredito (numeronota varchar(30));
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS cuentacredito varchar(30);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS concepto varchar(250);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS nula boolean DEFAULT false;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS cantidad_impresiones integer DEFAULT 0;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS nombrecliente varchar(150);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS numerofactura varchar(30);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS dei_conceptoid integer DEFAULT 1;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS rtn varchar(20);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS tipo integer DEFAULT 0;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS correlativo varchar(30);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS cai varchar(60);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS fecha_limite_emision date;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS rango_inicial varchar(30);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS rango_final varchar(30);

CREATE TABLE IF NOT EXISTS public.notascredito_detalle (
    numeronotacredito varchar(30) NOT NULL,
    sucursal varchar(5) NOT NULL,
    cuentacredito varchar(20),
    fechaemision timestamp,
    monto numeric(14,2) NOT NULL,
    concepto varchar(300),
    tipofacturacion integer,
    numerodocumentoref varchar(30)
);

CREATE TABLE IF NOT EXISTS public.notasdebito (numeronota varchar(30));
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS cuentacredito varchar(30);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS nombrecliente varchar(150);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS concepto varchar(250);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS nula boolean DEFAULT false;
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS cantidad_impresiones integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS public.notasdebito_detalle (
    numeronotadebito varchar(30) NOT NULL,
    sucursal varchar(5) NOT NULL,
    cuentacredito varchar(20),
    fechaemision timestamp,
    monto numeric(14,2) NOT NULL,
    numerodocumentoref varchar(30)
);

-- Comisiones de mecanicos y vendedores por factura
CREATE TABLE IF NOT EXISTS public.comisionmecanicos (numerodocumento varchar(30));
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS numerofactura varchar(30);
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS comision numeric(14,2) DEFAULT 0;
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS pendiente boolean DEFAULT true;
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS anulada boolean DEFAULT false;
CREATE TABLE IF NOT EXISTS public.comisionvendedores (
    numerodocumento varchar(30) PRIMARY KEY,
    numerofactura varchar(30) NOT NULL,
    sucursal varchar(5) NOT NULL DEFAULT '',
    comision numeric(14,2) NOT NULL DEFAULT 0,
    fecha date NOT NULL DEFAULT current_date,
    pendiente boolean NOT NULL DEFAULT true,
    anulada boolean NOT NULL DEFAULT false
);

-- Puntos de lealtad de facturas de credito ya pagadas
CREATE TABLE IF NOT EXISTS public.puntos_facturas_credito (
    numerofactura varchar(30) NOT NULL,
    tipodocumento varchar(10) NOT NULL,
    sucursal varchar(5) NOT NULL,
    cuentacredito varchar(20),
    numerodocumentopago varchar(30),
    tipodocumentopago varchar(10),
    fecha timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (numerofactura, tipodocumento)
);

-- Deducciones de empleados (arqueo y corte, y notas y depositos: saldo, recibos_deducciones) y sus pagos
CREATE TABLE IF NOT EXISTS planilla.deducciones (iddeduccion serial PRIMARY KEY);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS tipodeduccion integer;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS montototal numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS codigoempleado varchar(20);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS fechaotorgado date;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS saldo numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.deducciones ADD COLUMN IF NOT EXISTS cancelado boolean DEFAULT false;
CREATE TABLE IF NOT EXISTS planilla.deducciones_tipos (tipodeduccion integer PRIMARY KEY, descripcion varchar(100) NOT NULL);
CREATE TABLE IF NOT EXISTS planilla.recibos_deducciones (numerorecibo varchar(30), sucursal varchar(5));
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS codigoemisor varchar(20);
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS tiporecibo integer;
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS concepto varchar(250);
ALTER TABLE planilla.recibos_deducciones ADD COLUMN IF NOT EXISTS recibimosde varchar(150);
CREATE TABLE IF NOT EXISTS planilla.recibos_deducciones_detalle (numerorecibo varchar(30), sucursal varchar(5), iddeduccion integer, montoabonado numeric(14,2));
CREATE TABLE IF NOT EXISTS public.correlativos_recibos (sucursal varchar(5) PRIMARY KEY, ultimo integer DEFAULT 0);
CREATE TABLE IF NOT EXISTS planilla.transaccionesdepago (
    idtransaccion serial PRIMARY KEY,
    iddeduccion integer NOT NULL,
    monto numeric(14,2) NOT NULL,
    fecha date NOT NULL,
    numerorecibo varchar(30)
);
-- Bancos y cuentas bancarias (los define bancos; aqui solo lo que usan estas funciones)
CREATE TABLE IF NOT EXISTS public.b_banco (
    codigobanco integer PRIMARY KEY,
    bancodescripcion varchar(100) NOT NULL DEFAULT ''
);
CREATE TABLE IF NOT EXISTS public.b_cuentasbancarias (
    numerocuenta varchar(30) NOT NULL,
    codigobanco integer NOT NULL,
    PRIMARY KEY (numerocuenta, codigobanco)
);

-- Fondos retenidos por los bancos
CREATE TABLE IF NOT EXISTS public.b_retencionfondos (
    numerocuenta varchar(30) NOT NULL,
    codigobanco integer NOT NULL,
    fecha date NOT NULL,
    monto numeric(14,2) NOT NULL,
    PRIMARY KEY (numerocuenta, codigobanco, fecha)
);

---------------------------------------------------------------------------------------------------
-- Funciones

-- Siguiente numero de transaccion de los movimientos de clientes
CREATE OR REPLACE FUNCTION public.sp_generar_numerotransaccion() RETURNS integer AS $$
    SELECT coalesce(max(numerotransaccion), 0) + 1 FROM public.movimientosclientes;
$$ LANGUAGE sql;

-- Documentos de cargo de una cuenta con su saldo pendiente (cargo menos los creditos que lo abonan)
CREATE OR REPLACE FUNCTION public.ft_saldos_documentos_cuenta(p_cuentacredito varchar)
RETURNS TABLE (numerotransaccion integer, cuentacredito varchar, sucursal varchar, numerodocumento varchar,
               tipodocumento varchar, numerodocumentoref varchar, tipodocumentoref varchar, fechaemision timestamp,
               fechavencimiento timestamp, fechaultimopago timestamp, saldo numeric, numeroorden varchar) AS $$
    SELECT d.numerotransaccion, d.cuentacredito::varchar, d.sucursal::varchar, d.numerodocumento::varchar, d.tipodocumento::varchar,
           coalesce(d.numerodocumentoref, d.numerodocumento)::varchar, coalesce(d.tipodocumentoref, d.tipodocumento)::varchar,
           d.fechaemision, d.fechavencimiento, d.fechaultimopago,
           d.cargo - coalesce((SELECT sum(c.credito) FROM public.movimientosclientes c
                               WHERE trim(c.cuentacredito) = trim(d.cuentacredito) AND c.numerotransaccion <> d.numerotransaccion
                                 AND c.numerodocumentoref = d.numerodocumento AND c.tipodocumentoref = d.tipodocumento), 0),
           d.numeroorden::varchar
      FROM public.movimientosclientes d
     WHERE trim(d.cuentacredito) = trim(p_cuentacredito) AND d.cargo > 0;
$$ LANGUAGE sql;

-- Cuentas de credito de los clientes de una ciudad
CREATE OR REPLACE FUNCTION public.ft_get_clientescredito_by_codigociudad(p_codigociudad integer)
RETURNS TABLE (cuentacredito varchar, nombre varchar) AS $$
    SELECT c.cuentacredito::varchar, c.nombre::varchar FROM public.clientescredito c
     WHERE c.codigociudad = p_codigociudad AND c.activo ORDER BY c.cuentacredito;
$$ LANGUAGE sql;

-- Todas las cuentas de credito habilitadas con su nombre
CREATE OR REPLACE FUNCTION public.ft_get_clientecredito_nombre()
RETURNS TABLE (cuentacredito varchar, nombre varchar) AS $$
    SELECT c.cuentacredito::varchar, c.nombre::varchar FROM public.clientescredito c
     WHERE c.activo ORDER BY c.cuentacredito;
$$ LANGUAGE sql;

-- Siguiente correlativo de un tipo de documento de la sucursal
CREATE OR REPLACE FUNCTION public.sp_siguiente_correlativo_cxc(p_sucursal varchar, p_tipo varchar) RETURNS varchar AS $$
DECLARE
    v_numero integer;
BEGIN
    INSERT INTO public.correlativos_cxc (sucursal, tipo, ultimo) VALUES (trim(p_sucursal), p_tipo, 1)
    ON CONFLICT (sucursal, tipo) DO UPDATE SET ultimo = public.correlativos_cxc.ultimo + 1
    RETURNING ultimo INTO v_numero;
    RETURN p_tipo || trim(p_sucursal) || '-' || lpad(v_numero::text, 6, '0');
END;
$$ LANGUAGE plpgsql;

-- Siguiente numero de recibo de la sucursal: R, sucursal y correlativo (frmAnularDocumentosCXC reconoce un recibo por la R)
CREATE OR REPLACE FUNCTION public.sp_obtener_numerorecibo(p_sucursal varchar) RETURNS varchar AS $$
DECLARE
    v integer;
BEGIN
    INSERT INTO public.correlativos_recibos (sucursal, ultimo) VALUES (trim(p_sucursal), 1)
    ON CONFLICT (sucursal) DO UPDATE SET ultimo = public.correlativos_recibos.ultimo + 1
    RETURNING ultimo INTO v;
    RETURN 'R' || trim(p_sucursal) || '-' || lpad(v::text, 8, '0');
END;
$$ LANGUAGE plpgsql;

-- Siguientes numeros de notas de credito y debito a clientes de credito (NC/ND, sucursal y correlativo)
CREATE OR REPLACE FUNCTION public.sp_obtener_numeronotacredito_cxc(p_sucursal varchar) RETURNS varchar AS $$
    SELECT public.sp_siguiente_correlativo_cxc(p_sucursal, 'NC');
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION public.sp_obtener_numeronotadebito(p_sucursal varchar) RETURNS varchar AS $$
    SELECT public.sp_siguiente_correlativo_cxc(p_sucursal, 'ND');
$$ LANGUAGE sql;

-- Detalle de un recibo de cliente: documento abonado y monto
CREATE OR REPLACE FUNCTION public.sp_insert_recibodetalle(p_recibo varchar, p_numerodocumento varchar, p_monto numeric,
    p_sucursal varchar, p_cuentacredito varchar, p_tipodocumentoref varchar) RETURNS boolean AS $$
BEGIN
    INSERT INTO public.recibosdetalle (numerorecibo, numerodocumento, monto, sucursal, cuentacredito, tipodocumentoref)
    VALUES (p_recibo, p_numerodocumento, p_monto, trim(p_sucursal), trim(p_cuentacredito), p_tipodocumentoref);
    RETURN true;
END;
$$ LANGUAGE plpgsql;

-- Cuando un pago deja una factura de credito sin saldo, se registran sus puntos de lealtad (una vez)
CREATE OR REPLACE FUNCTION public.revisar_y_acreditar_puntos_facturas_creditos(p_numerodocumentoref varchar, p_tipodocumentoref varchar,
    p_sucursal varchar, p_cuentacredito varchar, p_numerodocumento varchar, p_tipodocumento varchar) RETURNS boolean AS $$
DECLARE
    v_saldo numeric;
BEGIN
    SELECT s.saldo INTO v_saldo FROM public.ft_saldos_documentos_cuenta(p_cuentacredito) s
     WHERE s.numerodocumento = p_numerodocumentoref AND s.tipodocumento = p_tipodocumentoref;
    IF v_saldo IS NULL OR v_saldo > 0 OR p_tipodocumentoref <> 'FACT' THEN
        RETURN false;
    END IF;
    INSERT INTO public.puntos_facturas_credito (numerofactura, tipodocumento, sucursal, cuentacredito, numerodocumentopago, tipodocumentopago)
    VALUES (p_numerodocumentoref, p_tipodocumentoref, p_sucursal, p_cuentacredito, p_numerodocumento, p_tipodocumento)
    ON CONFLICT DO NOTHING;
    RETURN true;
END;
$$ LANGUAGE plpgsql;

-- Detalle de notas de credito y debito
CREATE OR REPLACE FUNCTION public.sp_insert_nc_detalle(p_numeronotacredito varchar, p_sucursal varchar, p_cuentacredito varchar,
    p_fechaemision timestamp, p_monto numeric, p_concepto varchar, p_tipofacturacion integer, p_numerodocumentoref varchar) RETURNS boolean AS $$
BEGIN
    INSERT INTO public.notascredito_detalle (numeronotacredito, sucursal, cuentacredito, fechaemision, monto, concepto, tipofacturacion, numerodocumentoref)
    VALUES (p_numeronotacredito, trim(p_sucursal), trim(p_cuentacredito), p_fechaemision, p_monto, p_concepto, p_tipofacturacion, p_numerodocumentoref);
    RETURN true;
END;
$$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.sp_insert_nd_detalle(p_numeronotadebito varchar, p_sucursal varchar, p_cuentacredito varchar,
    p_fechaemision timestamp, p_monto numeric, p_numerodocumentoref varchar) RETURNS boolean AS $$
BEGIN
    INSERT INTO public.notasdebito_detalle (numeronotadebito, sucursal, cuentacredito, fechaemision, monto, numerodocumentoref)
    VALUES (p_numeronotadebito, trim(p_sucursal), trim(p_cuentacredito), p_fechaemision, p_monto, p_numerodocumentoref);
    RETURN true;
END;
$$ LANGUAGE plpgsql;

-- Anula un recibo (1), nota de credito (2) o nota de debito (3): lo marca nulo y quita sus movimientos,
-- de modo que los documentos que abonaba vuelven a tener su saldo.
CREATE OR REPLACE FUNCTION public.sp_anular_documento_cxc(p_numerodocumento varchar, p_sucursal varchar, p_tipodocumento varchar)
RETURNS boolean AS $$
DECLARE
    v_tipo varchar;
BEGIN
    IF p_tipodocumento = '1' THEN
        UPDATE public.recibos SET nulo = true WHERE numerorecibo = p_numerodocumento AND sucursal = p_sucursal AND NOT coalesce(nulo, false);
        v_tipo := 'REC';
    ELSIF p_tipodocumento = '2' THEN
        UPDATE public.notascredito SET nula = true WHERE numeronota = p_numerodocumento AND sucursal = p_sucursal AND NOT coalesce(nula, false);
        v_tipo := 'N/C';
    ELSIF p_tipodocumento = '3' THEN
        UPDATE public.notasdebito SET nula = true WHERE numeronota = p_numerodocumento AND sucursal = p_sucursal AND NOT coalesce(nula, false);
        v_tipo := 'N/D';
    ELSE
        RAISE EXCEPTION 'Tipo de documento % no valido', p_tipodocumento;
    END IF;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'El documento % no existe o ya fue anulado', p_numerodocumento;
    END IF;
    DELETE FROM public.conceptos WHERE numerodocumento = p_numerodocumento AND sucursal = p_sucursal
       AND numerotransaccion IN (SELECT numerotransaccion FROM public.movimientosclientes
                                  WHERE numerodocumento = p_numerodocumento AND sucursal = p_sucursal AND tipodocumento = v_tipo);
    DELETE FROM public.movimientosclientes WHERE numerodocumento = p_numerodocumento AND sucursal = p_sucursal AND tipodocumento = v_tipo;
    RETURN true;
END;
$$ LANGUAGE plpgsql;

-- Recibo de otros conceptos (3) o de cheque devuelto (4): encabezado con la persona que paga, junto a los de
-- deducciones (la version de 7 argumentos es del arqueo y corte)
CREATE OR REPLACE FUNCTION planilla.sp_insert_encabezado_recibo(p_numerorecibo varchar, p_sucursal varchar, p_fechaemision date,
    p_monto numeric, p_codigoemisor varchar, p_tiporecibo integer, p_concepto varchar, p_recibimosde varchar) RETURNS boolean AS $$
BEGIN
    INSERT INTO planilla.recibos_deducciones (numerorecibo, sucursal, fechaemision, monto, codigoemisor, tiporecibo, concepto, recibimosde)
    VALUES (p_numerorecibo, p_sucursal, p_fechaemision, p_monto, p_codigoemisor, p_tiporecibo, p_concepto, p_recibimosde);
    RETURN true;
END;
$$ LANGUAGE plpgsql;

-- Deducciones de un empleado con su saldo (monto total menos los pagos)
CREATE OR REPLACE FUNCTION planilla.sp_deduccionxempleado(p_codigoempleado varchar, p_sucursal varchar)
RETURNS TABLE (iddeduccion integer, fechaotorgado date, tipodeduccion varchar, saldo numeric) AS $$
    SELECT d.iddeduccion, d.fechaotorgado::date, coalesce(t.descripcion, d.tipodeduccion::text)::varchar,
           coalesce(d.saldo, 0)::numeric
      FROM planilla.deducciones d LEFT JOIN planilla.deducciones_tipos t ON t.tipodeduccion = d.tipodeduccion
     WHERE trim(d.codigoempleado) = trim(p_codigoempleado) AND NOT coalesce(d.cancelado, false);
$$ LANGUAGE sql;

-- Transaccion de pago de una deduccion (el detalle del recibo ya rebajo su saldo); sin saldo queda cancelada
CREATE OR REPLACE FUNCTION planilla.insertar_transacciondepago(p_iddeduccion integer, p_monto numeric, p_fecha date, p_numerorecibo varchar)
RETURNS boolean AS $$
BEGIN
    INSERT INTO planilla.transaccionesdepago (iddeduccion, monto, fecha, numerorecibo) VALUES (p_iddeduccion, p_monto, p_fecha, p_numerorecibo);
    UPDATE planilla.deducciones SET cancelado = true WHERE iddeduccion = p_iddeduccion AND coalesce(saldo, 0) <= 0;
    RETURN true;
END;
$$ LANGUAGE plpgsql;

-- Fondos retenidos por los bancos
CREATE OR REPLACE FUNCTION public.b_sp_devuelve_fondos_retenidos(p_fechadesde date, p_fechahasta date)
RETURNS TABLE (banco varchar, numerocuenta varchar, codigobanco integer, fecha date, monto numeric) AS $$
    SELECT b.bancodescripcion::varchar, r.numerocuenta::varchar, r.codigobanco::integer, r.fecha, r.monto
      FROM public.b_retencionfondos r JOIN public.b_banco b ON b.codigobanco = r.codigobanco
     WHERE r.fecha BETWEEN p_fechadesde AND p_fechahasta ORDER BY r.fecha, r.numerocuenta;
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION public.b_sp_insert_retencion(p_numerocuenta varchar, p_codigobanco integer, p_fecha date, p_monto numeric)
RETURNS boolean AS $$
BEGIN
    INSERT INTO public.b_retencionfondos (numerocuenta, codigobanco, fecha, monto) VALUES (p_numerocuenta, p_codigobanco, p_fecha, p_monto);
    RETURN true;
END;
$$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.b_update_retencion(p_numerocuenta varchar, p_codigobanco integer, p_fecha date, p_monto numeric)
RETURNS boolean AS $$
BEGIN
    UPDATE public.b_retencionfondos SET monto = p_monto
     WHERE numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco AND fecha = p_fecha;
    RETURN FOUND;
END;
$$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.b_delete_retencion(p_numerocuenta varchar, p_codigobanco integer, p_fecha date)
RETURNS boolean AS $$
BEGIN
    DELETE FROM public.b_retencionfondos WHERE numerocuenta = p_numerocuenta AND codigobanco = p_codigobanco AND fecha = p_fecha;
    RETURN FOUND;
END;
$$ LANGUAGE plpgsql;


---------------------------------------------------------------------------------------------------
-- Libro de ingresos: partidas que mueven caja, clientes o ventas, con sus montos por rubro

-- Cuentas que la partida de ventas usa (las de contabilidad.cuentas_parametros_partida de core2)
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_devuelve_libro_ingresos(p_fechadesde date, p_fechahasta date, p_sucursal varchar)
RETURNS TABLE (numeropartida integer, fechapartida date, descripcion varchar, sucursal varchar,
               cajadebe numeric, cajahaber numeric, bancodebe numeric,
               ventas_contado_excentas numeric, ventas_contado_gravadas numeric, isv_contado numeric, ventas_contado numeric,
               cxcdebe numeric, cxchaber numeric,
               ventas_credito_excenta numeric, ventas_credito_gravadas numeric, isv_credito numeric, ventas_credito numeric,
               isv_retenido_tc numeric, isv_retenido_estado numeric, variosdebe numeric, varioshaber numeric, partidaauditada boolean,
               descuento_sobre_ventas numeric, devolucion_contado_con_perdida_isv numeric, devolucion_credito_con_perdida_isv numeric) AS $$
BEGIN
    RETURN QUERY
    WITH cta AS (
        SELECT (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'CAJA') AS caja,
               (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'BANCOS_DEPOSITOS') AS banco,
               (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'CLIENTES') AS cxc,
               (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'VENTAS') AS ventas,
               (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'ISV_VENTAS') AS isv,
               (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'ISV_RETENIDO_TC') AS rettc,
               (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'ISV_RETENIDO_ESTADO') AS retestado,
               (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'DESCUENTO_VENTAS') AS descuento,
               (SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'DEVOLUCIONES_VENTAS') AS devoluciones
    ), lineas AS (
        SELECT p.numeropartida, p.fecha, p.concepto, p.sucursal, coalesce(p.partidaauditada, false) AS auditada,
               d.codigocuenta, coalesce(d.debe, 0) AS debe, coalesce(d.haber, 0) AS haber, coalesce(d.excenta, false) AS excenta,
               EXISTS (SELECT 1 FROM contabilidad.partidadetalle x, cta WHERE x.numeropartida = p.numeropartida
                        AND x.codigocuenta = cta.cxc AND x.debe > 0) AS credito
          FROM contabilidad.partida p JOIN contabilidad.partidadetalle d ON d.numeropartida = p.numeropartida
         WHERE p.fecha BETWEEN p_fechadesde AND p_fechahasta AND NOT coalesce(p.nula, false)
           AND (coalesce(p_sucursal, '') = '' OR p.sucursal = p_sucursal)
    ), r AS (
        SELECT l.numeropartida, l.fecha, l.concepto, l.sucursal, l.auditada,
               sum(CASE WHEN l.codigocuenta = cta.caja THEN l.debe ELSE 0 END) AS cajadebe,
               sum(CASE WHEN l.codigocuenta = cta.caja THEN l.haber ELSE 0 END) AS cajahaber,
               sum(CASE WHEN l.codigocuenta = cta.banco THEN l.debe ELSE 0 END) AS bancodebe,
               sum(CASE WHEN l.codigocuenta = cta.ventas AND NOT l.credito AND l.excenta THEN l.haber - l.debe ELSE 0 END) AS vce,
               sum(CASE WHEN l.codigocuenta = cta.ventas AND NOT l.credito AND NOT l.excenta THEN l.haber - l.debe ELSE 0 END) AS vcg,
               sum(CASE WHEN l.codigocuenta = cta.isv AND NOT l.credito THEN l.haber - l.debe ELSE 0 END) AS isvc,
               sum(CASE WHEN l.codigocuenta = cta.cxc THEN l.debe ELSE 0 END) AS cxcdebe,
               sum(CASE WHEN l.codigocuenta = cta.cxc THEN l.haber ELSE 0 END) AS cxchaber,
               sum(CASE WHEN l.codigocuenta = cta.ventas AND l.credito AND l.excenta THEN l.haber - l.debe ELSE 0 END) AS vre,
               sum(CASE WHEN l.codigocuenta = cta.ventas AND l.credito AND NOT l.excenta THEN l.haber - l.debe ELSE 0 END) AS vrg,
               sum(CASE WHEN l.codigocuenta = cta.isv AND l.credito THEN l.haber - l.debe ELSE 0 END) AS isvr,
               sum(CASE WHEN l.codigocuenta = cta.rettc THEN l.debe ELSE 0 END) AS rettc,
               sum(CASE WHEN l.codigocuenta = cta.retestado THEN l.debe ELSE 0 END) AS retestado,
               sum(CASE WHEN l.codigocuenta = cta.descuento THEN l.debe ELSE 0 END) AS descuento,
               sum(CASE WHEN l.codigocuenta = cta.devoluciones AND NOT l.credito THEN l.debe ELSE 0 END) AS devc,
               sum(CASE WHEN l.codigocuenta = cta.devoluciones AND l.credito THEN l.debe ELSE 0 END) AS devr,
               sum(CASE WHEN l.codigocuenta IN (cta.caja, cta.banco, cta.cxc, cta.ventas) OR l.codigocuenta = cta.isv OR l.codigocuenta = cta.rettc
                          OR l.codigocuenta = cta.retestado OR l.codigocuenta = cta.descuento OR l.codigocuenta = cta.devoluciones THEN 0 ELSE l.debe END) AS variosdebe,
               sum(CASE WHEN l.codigocuenta IN (cta.caja, cta.banco, cta.cxc, cta.ventas) OR l.codigocuenta = cta.isv OR l.codigocuenta = cta.rettc
                          OR l.codigocuenta = cta.retestado OR l.codigocuenta = cta.descuento OR l.codigocuenta = cta.devoluciones THEN 0 ELSE l.haber END) AS varioshaber,
               bool_or(l.codigocuenta IN (cta.caja, cta.cxc, cta.ventas)) AS es_ingreso
          FROM lineas l, cta
         GROUP BY l.numeropartida, l.fecha, l.concepto, l.sucursal, l.auditada
    )
    SELECT r.numeropartida, r.fecha, coalesce(r.concepto, '')::varchar, coalesce(r.sucursal, '')::varchar,
           r.cajadebe, r.cajahaber, r.bancodebe, r.vce, r.vcg, r.isvc, r.vce + r.vcg + r.isvc,
           r.cxcdebe, r.cxchaber, r.vre, r.vrg, r.isvr, r.vre + r.vrg + r.isvr,
           r.rettc, r.retestado, r.variosdebe, r.varioshaber, r.auditada, r.descuento, r.devc, r.devr
      FROM r WHERE r.es_ingreso ORDER BY r.fecha, r.numeropartida;
END;
$$ LANGUAGE plpgsql;

-- Rango de facturas emitidas en la fecha, por sucursal (texto para el resumen del libro)
CREATE OR REPLACE FUNCTION contabilidad.sp_obtener_rango_facturas_por_sucursal(p_fecha date) RETURNS varchar AS $$
DECLARE
    v_texto varchar;
BEGIN
    SELECT string_agg(x.sucursal || ': ' || x.desde || ' - ' || x.hasta, '; ' ORDER BY x.sucursal) INTO v_texto
      FROM (SELECT f.sucursal, min(f.numerofactura) AS desde, max(f.numerofactura) AS hasta
              FROM public.facturas f WHERE f.fechaemision::date = p_fecha GROUP BY f.sucursal) x;
    RETURN v_texto;
END;
$$ LANGUAGE plpgsql;

---------------------------------------------------------------------------------------------------
-- Libro de ISV de compras y exportacion al DET (desde el auxiliar de compras de core2)

-- Clasificacion de proveedores para el DET: 1 con regimen de facturacion, 2 nacionales sin regimen, 3 internacionales
CREATE TABLE IF NOT EXISTS public.configuraciones_proveedores_reporte_det (
    id integer PRIMARY KEY,
    descripcion varchar(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS public.proveedores (codigoproveedor varchar(20));
ALTER TABLE public.proveedores ADD COLUMN IF NOT EXISTS nombre varchar(200);
ALTER TABLE public.proveedores ADD COLUMN IF NOT EXISTS rtn varchar(20);
ALTER TABLE public.proveedores ADD COLUMN IF NOT EXISTS clasificacion_det integer DEFAULT 1;

CREATE OR REPLACE FUNCTION public.ft_recuperar_configuraciones_proveedores_reporte_det()
RETURNS TABLE (id integer, descripcion varchar) AS $$
    SELECT c.id, c.descripcion::varchar FROM public.configuraciones_proveedores_reporte_det c ORDER BY c.id;
$$ LANGUAGE sql;

-- Compras del periodo con su proveedor
CREATE OR REPLACE FUNCTION contabilidad.ft_compras_periodo(p_desde date, p_hasta date)
RETURNS TABLE (id_auxiliar_compra integer, codigoproveedor varchar, rtn varchar, nombreproveedor varchar, clasificacion integer,
               tipo_documento varchar, correlativo varchar, cai varchar, fecha date, subtotal_exento numeric, subtotal_15 numeric,
               isv_15 numeric, subtotal_18 numeric, isv_18 numeric, oce varchar, numero_liquidacion varchar, fecha_resolucion date) AS $$
BEGIN
    RETURN QUERY
    SELECT a.id_auxiliar_compra, coalesce(a.codigoproveedor, '')::varchar, coalesce(p.rtn, '')::varchar,
           coalesce(p.nombre, a.proveedor, '')::varchar, coalesce(p.clasificacion_det, 1), coalesce(a.tipo_documento, '')::varchar,
           coalesce(a.correlativo, '')::varchar, coalesce(a.cai, '')::varchar, a.fecha,
           coalesce(a.subtotal_exento, 0)::numeric, coalesce(a.subtotal_15, 0)::numeric, coalesce(a.isv_15, 0)::numeric,
           coalesce(a.subtotal_18, 0)::numeric, coalesce(a.isv_18, 0)::numeric, coalesce(a.oce, '')::varchar,
           coalesce(a.numero_liquidacion, a.dua, '')::varchar, a.fecha_resolucion
      FROM contabilidad.auxiliar_compra a LEFT JOIN public.proveedores p ON p.codigoproveedor = a.codigoproveedor
     WHERE a.fecha BETWEEN p_desde AND p_hasta
     ORDER BY a.fecha, a.id_auxiliar_compra;
END;
$$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_detalle_reporte_det(p_desde date, p_hasta date)
RETURNS TABLE (tipodocumento varchar, rtn varchar, nombreproveedor varchar, numerodocumento varchar, claveautorizacion varchar,
               fechacompra date, valorcompra numeric, valorisv numeric, cai varchar) AS $$
    SELECT c.tipo_documento, c.rtn, c.nombreproveedor, c.correlativo, c.cai, c.fecha,
           c.subtotal_exento + c.subtotal_15 + c.subtotal_18, c.isv_15 + c.isv_18, c.cai
      FROM contabilidad.ft_compras_periodo(p_desde, p_hasta) c;
$$ LANGUAGE sql;

-- Nuevo formato: proveedores con regimen de facturacion (correlativo 000-000-00-00000000)
CREATE OR REPLACE FUNCTION contabilidad.v2_sp_devuelve_detalle_reporte_det(p_desde date, p_hasta date)
RETURNS TABLE (rtn varchar, nombreproveedor varchar, fechacompra date, cai varchar, establecimiento varchar, punto_emision varchar,
               tipodocumento varchar, correlativo_2 varchar, oce varchar, num_resolucion varchar, fecha_resolucion date,
               total_excento numeric, sub_15 numeric, sub_18 numeric, isv_15 numeric, isv_18 numeric) AS $$
    SELECT c.rtn, c.nombreproveedor, c.fecha, c.cai, split_part(c.correlativo, '-', 1)::varchar, split_part(c.correlativo, '-', 2)::varchar,
           split_part(c.correlativo, '-', 3)::varchar, split_part(c.correlativo, '-', 4)::varchar, c.oce, c.numero_liquidacion, c.fecha_resolucion,
           c.subtotal_exento, c.subtotal_15, c.subtotal_18, c.isv_15, c.isv_18
      FROM contabilidad.ft_compras_periodo(p_desde, p_hasta) c WHERE c.clasificacion = 1;
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_detalle_reporte_det_nacionales_sin_regimen(p_desde date, p_hasta date)
RETURNS TABLE (rtn varchar, nombreproveedor varchar, fechacompra date, tipodocumento varchar, numerodocumento varchar,
               total_excento numeric, sub_15 numeric, sub_18 numeric, isv_15 numeric, isv_18 numeric) AS $$
    SELECT c.rtn, c.nombreproveedor, c.fecha, c.tipo_documento, c.correlativo, c.subtotal_exento, c.subtotal_15, c.subtotal_18, c.isv_15, c.isv_18
      FROM contabilidad.ft_compras_periodo(p_desde, p_hasta) c WHERE c.clasificacion = 2;
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_detalle_reporte_det_proveedores_internacionales(p_desde date, p_hasta date)
RETURNS TABLE (nombreproveedor varchar, fechacompra date, tipodocumento varchar, numerodocumento varchar,
               total_excento numeric, sub_15 numeric, sub_18 numeric, isv_15 numeric, isv_18 numeric) AS $$
    SELECT c.nombreproveedor, c.fecha, c.tipo_documento, c.correlativo, c.subtotal_exento, c.subtotal_15, c.subtotal_18, c.isv_15, c.isv_18
      FROM contabilidad.ft_compras_periodo(p_desde, p_hasta) c WHERE c.clasificacion = 3;
$$ LANGUAGE sql;

-- Credenciales y nivel de autorizacion de los empleados (autorizacion de supervisor)
CREATE TABLE IF NOT EXISTS planilla.empleados (codigoempleado varchar(20));
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS inhabilitado boolean DEFAULT false;

-- Columnas de planilla.empleados que lee Clases.Empleado.CargarDatosEmpleado (recibo de deducciones)
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS direccion varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS telefono varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS celular varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horaentrada varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS codigojefe varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS tipopago varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS sucursal varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS codigojornada varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS puesto varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS clave varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horasalida varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS tiempopago varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS inicioalmuerzo varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS finalmuerzo varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS pais varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS departamento varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS codigopublico varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horaentradasabado varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horasalidasabado varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horainiciobreaksabado varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horafinbreaksabado varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS identidad varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS sexo varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS primernombre varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS segundonombre varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS primerapellido varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS segundoapellido varchar(100) DEFAULT '';
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS diadescanso integer DEFAULT 0;
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS nivelautorizacion integer DEFAULT 0;
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS toleranciaregresoalmuerzotemprano integer DEFAULT 0;
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horasord numeric(8,2) DEFAULT 0;
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horasextord numeric(8,2) DEFAULT 0;
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horaordsabado numeric(8,2) DEFAULT 0;
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS horasextsabado numeric(8,2) DEFAULT 0;
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS fechaingreso date DEFAULT current_date;
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS fechanacimiento date DEFAULT current_date;

---------------------------------------------------------------------------------------------------
-- Libro auxiliar de bancos y saldos por cuenta (sobre public.b_movimientosbancos de bancos:
-- depositos y notas de credito entran, cheques y notas de debito salen)

-- Movimientos contabilizados de la cuenta en el rango, con el saldo corrido desde el saldo en libros anterior
CREATE OR REPLACE FUNCTION public.b_devuelve_consulta_libros_bancos(p_desde date, p_hasta date, p_numerocuenta varchar, p_codigobanco integer)
RETURNS TABLE (fechacontabilizacion date, tipodocumento varchar, numerodocumento varchar, descripcion varchar, debe numeric, haber numeric,
               saldo numeric, numerotransaccion integer, "Sucursal" varchar) AS $$
DECLARE
    v_anterior numeric;
BEGIN
    SELECT coalesce(sum(public.b_credito(m.codigotipodocumento, m.monto) - public.b_debito(m.codigotipodocumento, m.monto)), 0) INTO v_anterior
      FROM public.b_movimientosbancos m
     WHERE m.numerocuenta = p_numerocuenta AND m.codigobanco = p_codigobanco AND m.fecha < p_desde AND coalesce(m.procesadocontablemente, false);
    RETURN QUERY
    SELECT m.fecha, coalesce(t.abreviatura, m.codigotipodocumento::varchar)::varchar, coalesce(m.numerodocumento, '')::varchar,
           coalesce(m.descripcion, '')::varchar, public.b_credito(m.codigotipodocumento, m.monto), public.b_debito(m.codigotipodocumento, m.monto),
           v_anterior + sum(public.b_credito(m.codigotipodocumento, m.monto) - public.b_debito(m.codigotipodocumento, m.monto))
                        OVER (ORDER BY m.fecha, m.numerotransaccion),
           m.numerotransaccion, coalesce(m.lugar, '')::varchar
      FROM public.b_movimientosbancos m LEFT JOIN public.b_tipo_documento t ON t.codigotipodocumento = m.codigotipodocumento
     WHERE m.numerocuenta = p_numerocuenta AND m.codigobanco = p_codigobanco AND m.fecha BETWEEN p_desde AND p_hasta
       AND coalesce(m.procesadocontablemente, false)
     ORDER BY m.fecha, m.numerotransaccion;
END;
$$ LANGUAGE plpgsql;

-- Saldo de cada cuenta de la moneda: en libros, en el banco (conciliado), fondos retenidos hoy y disponible
CREATE OR REPLACE FUNCTION public.b_devuelve_saldos(p_codigomoneda integer)
RETURNS TABLE (numerocuenta varchar, codigobanco integer, banco varchar, montoenlibros numeric, montoenbanco numeric,
               fondoretenido numeric, montoallas numeric, valor1 varchar, codigomoneda integer) AS $$
BEGIN
    RETURN QUERY
    SELECT x.numerocuenta, x.codigobanco, x.banco, x.libros, x.enbanco, x.retenido, x.enbanco - x.retenido, x.abiertaen, x.moneda
      FROM (SELECT c.numerocuenta::varchar AS numerocuenta, c.codigobanco::integer AS codigobanco, coalesce(b.bancodescripcion, '')::varchar AS banco,
                   coalesce((SELECT sum(public.b_credito(m.codigotipodocumento, m.monto) - public.b_debito(m.codigotipodocumento, m.monto))
                               FROM public.b_movimientosbancos m WHERE m.numerocuenta = c.numerocuenta AND m.codigobanco = c.codigobanco), 0) AS libros,
                   coalesce((SELECT sum(public.b_credito(m.codigotipodocumento, m.monto) - public.b_debito(m.codigotipodocumento, m.monto))
                               FROM public.b_movimientosbancos m WHERE m.numerocuenta = c.numerocuenta AND m.codigobanco = c.codigobanco
                                AND coalesce(m.conciliado, false)), 0) AS enbanco,
                   coalesce((SELECT sum(r.monto) FROM public.b_retencionfondos r WHERE r.numerocuenta = c.numerocuenta
                                AND r.codigobanco = c.codigobanco AND r.fecha = current_date), 0) AS retenido,
                   coalesce(c.abiertaen, '')::varchar AS abiertaen, coalesce(c.codigomoneda, 1)::integer AS moneda
              FROM public.b_cuentasbancarias c LEFT JOIN public.b_banco b ON b.codigobanco = c.codigobanco
             WHERE coalesce(c.codigomoneda, 1) = p_codigomoneda AND NOT coalesce(c.inactiva, false)) x
     ORDER BY x.banco, x.numerocuenta;
END;
$$ LANGUAGE plpgsql;

-- Tipos de partida (frmMantenimientoPartidas, que el libro de ingresos abre para auditar una partida)
CREATE TABLE IF NOT EXISTS contabilidad.tipopartida (tipo_partida varchar(10) PRIMARY KEY);
ALTER TABLE contabilidad.tipopartida ADD COLUMN IF NOT EXISTS descripcion varchar(100);
