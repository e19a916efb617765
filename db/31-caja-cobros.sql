-- Caja y cobros: tablas y funciones de frmIngresoCaja, frmSeleccioneFormaPago,
-- frmPagoCheque, paneles de liquidacion y reportes de la parte. Forma mas simple que funciona.
-- Tablas que otras partes tambien usan: CREATE TABLE IF NOT EXISTS + ADD COLUMN IF NOT EXISTS.

CREATE SCHEMA IF NOT EXISTS contabilidad;
CREATE SCHEMA IF NOT EXISTS lealtad;
CREATE SCHEMA IF NOT EXISTS lealtad_premios;
CREATE SCHEMA IF NOT EXISTS accounts;
CREATE SCHEMA IF NOT EXISTS area_servicio;
CREATE SCHEMA IF NOT EXISTS planilla;

CREATE TABLE IF NOT EXISTS planilla.empleados (codigoempleado varchar(20));
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS codigopublico varchar(20);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS primernombre varchar(60);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS primerapellido varchar(60);
ALTER TABLE planilla.empleados ADD COLUMN IF NOT EXISTS clave varchar(100);

-- ---------------------------------------------------------------- cajas y cajeros
CREATE TABLE IF NOT EXISTS public.caja (cajaid varchar(20));
ALTER TABLE public.caja ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.caja ADD COLUMN IF NOT EXISTS nombrecaja varchar(60);
ALTER TABLE public.caja ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.caja ADD COLUMN IF NOT EXISTS delay_impresion_ms integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS public.cajeros (codigocajero varchar(20));
ALTER TABLE public.cajeros ADD COLUMN IF NOT EXISTS codigocajero varchar(20);
ALTER TABLE public.cajeros ADD COLUMN IF NOT EXISTS nombrecajero varchar(100);
ALTER TABLE public.cajeros ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.cajeros ADD COLUMN IF NOT EXISTS codigoempleado varchar(20);
ALTER TABLE public.cajeros ADD COLUMN IF NOT EXISTS inhabilitado boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS public.ajuste_delay_impresora_caja (sucursal varchar(5) PRIMARY KEY, delay_ms integer NOT NULL DEFAULT 0);

-- ---------------------------------------------------------------- formas de pago y emisores
CREATE TABLE IF NOT EXISTS public.tipopago (tipoemisor integer, descripcion varchar(60));
ALTER TABLE public.tipopago ADD COLUMN IF NOT EXISTS tipoemisor integer;
ALTER TABLE public.tipopago ADD COLUMN IF NOT EXISTS descripcion varchar(60);
CREATE TABLE IF NOT EXISTS public.emisores (codigoemisor integer);
ALTER TABLE public.emisores ADD COLUMN IF NOT EXISTS codigoemisor integer;
ALTER TABLE public.emisores ADD COLUMN IF NOT EXISTS descripcion varchar(100);
ALTER TABLE public.emisores ADD COLUMN IF NOT EXISTS porcentajecomision numeric(10,4) DEFAULT 0;
ALTER TABLE public.emisores ADD COLUMN IF NOT EXISTS tipoemisor integer;

-- ---------------------------------------------------------------- bancos (lo que lee la caja)
CREATE TABLE IF NOT EXISTS public.b_banco (codigobanco integer);
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.b_banco ADD COLUMN IF NOT EXISTS bancodescripcion varchar(100);
CREATE TABLE IF NOT EXISTS public.b_cuentasbancarias (numerocuenta varchar(30), codigobanco integer);
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.b_cuentasbancarias ADD COLUMN IF NOT EXISTS codigobanco integer;

-- ---------------------------------------------------------------- documentos de caja
CREATE TABLE IF NOT EXISTS public.facturas (numerofactura varchar(30));
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS numerofactura varchar(30);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS tipofactura integer DEFAULT 1;            -- 1 contado, 2 credito
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS codigocliente varchar(30);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS nombrecliente varchar(150);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS cuentacredito varchar(30);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS subtotal numeric(14,2) DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS descuento numeric(14,2) DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS impuesto numeric(14,2) DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS total numeric(14,2) DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS pendiente boolean DEFAULT true;           -- pago pendiente en caja
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS fechapago date;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS nula boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS listaparaanular boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS preanulada boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS es_refactura boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS numero_factura_referencia varchar(30);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS refactura_devolucion_completada boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS carnet_exoneracion varchar(30) DEFAULT '';
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS cliente_exclusivo_id integer DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS cliente_experto_id integer DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS factor_multiplicador_puntos numeric(10,2) DEFAULT 1;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS codigovendedor varchar(20);
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS id_forma_entrega integer DEFAULT 1;      -- 1 tienda, 2 autoservicio, 3 domicilio
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS id_forma_pago integer DEFAULT 0;         -- 7 transferencia, 8 boton de pago
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS permite_cobrar_pago boolean DEFAULT true;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS es_ccp boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS es_taller boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS forma_pago integer DEFAULT 0;             -- Factura.Forma_Pago_
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS codigoemisorextraf integer DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS nummesesextraf integer DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS numeronotacreditoasociada varchar(30) DEFAULT '';
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS cantidad_impresiones integer DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS pendiente_imprimir boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS ticketid integer DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS acredito_puntos boolean DEFAULT false;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS descuento_banpais numeric(14,2) DEFAULT 0;
ALTER TABLE public.facturas ADD COLUMN IF NOT EXISTS firmada boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS public.recibos (numerorecibo varchar(30));
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS numerorecibo varchar(30);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS cuentacredito varchar(30);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS nombrecliente varchar(150);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS pendiente boolean DEFAULT true;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS nulo boolean DEFAULT false;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS es_ccp boolean DEFAULT false;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS forma_pago integer DEFAULT 0;
ALTER TABLE public.recibos ADD COLUMN IF NOT EXISTS cantidad_impresiones integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS public.cambiosdevoluciones (numerodocumento varchar(30));
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS numerofactura varchar(30);
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS nombrecliente varchar(150);
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS subtotal numeric(14,2) DEFAULT 0;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS descuento numeric(14,2) DEFAULT 0;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS total numeric(14,2) DEFAULT 0;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS cdpendiente boolean DEFAULT true;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS fechacdliberado date;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS listaparaanular boolean DEFAULT false;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS cantidad_impresiones integer DEFAULT 0;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS pendiente_imprimir boolean DEFAULT false;
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS numeronotacredito varchar(30);
ALTER TABLE public.cambiosdevoluciones ADD COLUMN IF NOT EXISTS nulo boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS public.notascredito (numeronota varchar(30));
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS numeronota varchar(30);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS cuentacredito varchar(30);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS nombrecliente varchar(150);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS concepto varchar(250);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS numerofactura varchar(30);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS pendiente boolean DEFAULT true;      -- pendiente de liberar en caja
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS fechaliberado date;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS dei_conceptoid integer DEFAULT 1;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS cantidad_impresiones integer DEFAULT 0;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS pendiente_imprimir boolean DEFAULT false;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS clienteid_lealtad integer DEFAULT 0;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS posteada_con_puntos boolean DEFAULT false;
ALTER TABLE public.notascredito ADD COLUMN IF NOT EXISTS nula boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS public.notasdebito (numeronota varchar(30));
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS numeronota varchar(30);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS fechaemision date;
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS cuentacredito varchar(30);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS nombrecliente varchar(150);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS monto numeric(14,2) DEFAULT 0;
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS pendiente boolean DEFAULT true;
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS nula boolean DEFAULT false;
ALTER TABLE public.notasdebito ADD COLUMN IF NOT EXISTS cantidad_impresiones integer DEFAULT 0;

-- Firma en caja de facturas de credito y notas de debito con cuenta de credito
CREATE TABLE IF NOT EXISTS public.firmas_documentos_caja (
    id serial PRIMARY KEY, numerodocumento varchar(30), sucursal varchar(5), tipodocumento integer,
    fecha date, cajaid varchar(20), cajeroid varchar(20), nombrefirma varchar(150), identidadfirma varchar(30));

-- ---------------------------------------------------------------- pagos
CREATE TABLE IF NOT EXISTS public.pagos (numerotransaccion serial PRIMARY KEY);
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS codigocaja varchar(20);
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS montototal numeric(14,2);
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS tipodocumentoref varchar(10);
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS fechaposteo date;
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS nulo boolean DEFAULT false;
ALTER TABLE public.pagos ADD COLUMN IF NOT EXISTS fecharegistro timestamp DEFAULT now();

CREATE TABLE IF NOT EXISTS public.pagodetalle (id serial PRIMARY KEY);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS numerotransaccion integer;
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS monto numeric(14,2);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS nombreportador varchar(150);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS numeroidentidad varchar(30);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS telefonoportador varchar(30);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS confirmadopor varchar(100);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS nombreduenio varchar(150);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS telefonoduenio varchar(30);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS codigoemisor integer;
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS codigocajero varchar(20);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS deposito_extraf numeric(14,2);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS comision_extraf numeric(14,2);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS impuesto_tc numeric(14,2);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS ultimos_4_digitos varchar(4);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS autorizadopor varchar(100);
ALTER TABLE public.pagodetalle ADD COLUMN IF NOT EXISTS fechacobrocheque date;

CREATE TABLE IF NOT EXISTS public.pagodetalledocumentos (id serial PRIMARY KEY);
ALTER TABLE public.pagodetalledocumentos ADD COLUMN IF NOT EXISTS numerotransaccion integer;
ALTER TABLE public.pagodetalledocumentos ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.pagodetalledocumentos ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.pagodetalledocumentos ADD COLUMN IF NOT EXISTS tipodocumento varchar(10);
ALTER TABLE public.pagodetalledocumentos ADD COLUMN IF NOT EXISTS fechaposteo date;

-- ---------------------------------------------------------------- comisiones de mecanicos
CREATE TABLE IF NOT EXISTS public.comisionmecanicos (numerodocumento varchar(30));
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS numerodocumento varchar(30);
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS numerofactura varchar(30);
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS codigomecanico varchar(20);
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS comision numeric(14,2) DEFAULT 0;
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS pendiente boolean DEFAULT true;
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS pagado boolean DEFAULT false;
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS fechapago date;
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE public.comisionmecanicos ADD COLUMN IF NOT EXISTS anulada boolean DEFAULT false;

-- ---------------------------------------------------------------- vales de caja
CREATE TABLE IF NOT EXISTS contabilidad.tipovale (tipo integer);
ALTER TABLE contabilidad.tipovale ADD COLUMN IF NOT EXISTS tipo integer;
ALTER TABLE contabilidad.tipovale ADD COLUMN IF NOT EXISTS descripcion varchar(100);
ALTER TABLE contabilidad.tipovale ADD COLUMN IF NOT EXISTS nombrecorto varchar(20);
ALTER TABLE contabilidad.tipovale ADD COLUMN IF NOT EXISTS tasacambio numeric(10,4) DEFAULT 1;

-- Tipos de vale (frmIngresoCaja.TiposDeVale: 0..6) habilitados para la caja
CREATE TABLE IF NOT EXISTS contabilidad.tipos_de_vale (tipo integer PRIMARY KEY, descripcion varchar(100), habilitado boolean DEFAULT true);

CREATE TABLE IF NOT EXISTS contabilidad.valesproforma (numerotransaccion serial PRIMARY KEY);
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS monto numeric(14,2);
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS tipo integer;
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS entregado varchar(100);
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS tasacambio numeric(10,4) DEFAULT 1;
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS tipo_vale integer;
ALTER TABLE contabilidad.valesproforma ADD COLUMN IF NOT EXISTS procesado boolean DEFAULT false;

CREATE TABLE IF NOT EXISTS contabilidad.vales (numerotransaccion serial PRIMARY KEY);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS monto numeric(14,2);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS tipo integer;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS autorizado varchar(100);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS entregado varchar(100);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS tasacambio numeric(10,4) DEFAULT 1;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS numerocuenta varchar(30);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS codigobanco integer;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS cajeroid varchar(20);
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS tipo_vale integer;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS numerotransaccionproforma integer;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS nulo boolean DEFAULT false;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS idliquidacion integer;
ALTER TABLE contabilidad.vales ADD COLUMN IF NOT EXISTS cantidadimpresiones integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS contabilidad.reimpresiones_vales (
    id serial PRIMARY KEY, numerotransaccion integer, sucursal varchar(5), codigoempleado varchar(20), fecha timestamp DEFAULT now());

-- ---------------------------------------------------------------- liquidaciones (lo que consulta la caja)
CREATE TABLE IF NOT EXISTS contabilidad.liquidacion (idliquidacion serial PRIMARY KEY);
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS fecha date;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS proforma boolean DEFAULT false;
ALTER TABLE contabilidad.liquidacion ADD COLUMN IF NOT EXISTS cerrada boolean DEFAULT false;

-- ---------------------------------------------------------------- cheques cambiados en caja
-- (el cheque cambiado se paga con frmSeleccioneFormaPago tipo 7; su detalle queda en pagodetalle)

-- ---------------------------------------------------------------- banners de facturacion
CREATE TABLE IF NOT EXISTS public.facturas_banners (id_banner integer PRIMARY KEY, descripcion varchar(100));
CREATE TABLE IF NOT EXISTS public.facturas_banners_clientes (id_banner integer, clienteid integer);

-- ---------------------------------------------------------------- lealtad
CREATE TABLE IF NOT EXISTS lealtad.clientes (clienteid integer PRIMARY KEY);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS tipocliente integer DEFAULT 0;   -- ClienteLealtad.TipoCliente_Lealtad
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS numerotarjeta varchar(30);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS nombres varchar(100);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS apellido1 varchar(60);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS apellido2 varchar(60);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS cedula varchar(30);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS empresa_taller varchar(100);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS ocupacion varchar(100);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS celular varchar(30);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS correo_electronico varchar(100);
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS enrolado boolean DEFAULT false;
ALTER TABLE lealtad.clientes ADD COLUMN IF NOT EXISTS codigomecanico varchar(20);

-- Movimientos de puntos (acreditar > 0, redimir < 0)
CREATE TABLE IF NOT EXISTS lealtad.transacciones_puntos (
    id serial PRIMARY KEY, clienteid integer, numerodocumento varchar(30), sucursal varchar(5),
    tipodocumento integer, concepto integer, puntos integer, monto numeric(14,2), descripcion varchar(250),
    codigocajero varchar(20), fecha timestamp DEFAULT now());

CREATE TABLE IF NOT EXISTS lealtad.sorteos (sorteoid serial PRIMARY KEY);
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS descripcion varchar(100);
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS fechainicio date;
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS fechafin date;
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS fechas_sorteo varchar(100);
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS aplica_exclusivo boolean DEFAULT true;
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS aplica_experto boolean DEFAULT true;
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS monto_participar numeric(14,2) DEFAULT 0;
ALTER TABLE lealtad.sorteos ADD COLUMN IF NOT EXISTS activo boolean DEFAULT true;

CREATE TABLE IF NOT EXISTS lealtad.boletos (
    numeroboleto serial PRIMARY KEY, sorteoid integer, clienteid integer, numerodocumento varchar(30),
    sucursal varchar(5), fecha timestamp DEFAULT now());

CREATE TABLE IF NOT EXISTS lealtad.promociones_banpais (
    id serial PRIMARY KEY, descripcion varchar(100), bin varchar(10), porcentaje numeric(6,2), fechainicio date, fechafin date, activa boolean DEFAULT true);

CREATE TABLE IF NOT EXISTS lealtad_premios.canjes (canjeid serial PRIMARY KEY);
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS clienteid integer;
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS fecha date DEFAULT current_date;
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS premio varchar(150);
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS puntos integer DEFAULT 0;
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS entregado boolean DEFAULT false;
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS fechaentrega timestamp;
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS cajaid varchar(20);
ALTER TABLE lealtad_premios.canjes ADD COLUMN IF NOT EXISTS cajeroid varchar(20);

-- ---------------------------------------------------------------- taller: vales para compra
CREATE TABLE IF NOT EXISTS area_servicio.vales_taller (id serial PRIMARY KEY);
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS sucursal varchar(5);
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS id_ordentrabajo integer;
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS empleado_autorizo_firma varchar(100);
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS empleado_autoriza varchar(100);
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS empleado_solicito varchar(100);
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS fecha date DEFAULT current_date;
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS informacion_adicional varchar(250);
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS monto_vale numeric(14,2);
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS proveedor varchar(150);
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS impuesto numeric(14,2) DEFAULT 0;
ALTER TABLE area_servicio.vales_taller ADD COLUMN IF NOT EXISTS impreso boolean DEFAULT false;

-- ================================================================ funciones

-- Documentos pendientes de la caja para la fecha de posteo
CREATE OR REPLACE FUNCTION public.ft_view_facturas_caja_v3(p_fecha date, p_sucursal varchar)
RETURNS TABLE(numerofactura varchar, tipo integer, valor_1 numeric, valor_2 date, cliente varchar,
              listaparaanular boolean, es_ccp boolean, id_forma_entrega integer, id_forma_pago integer,
              permite_cobrar_pago boolean) LANGUAGE sql STABLE AS $$
    SELECT f.numerofactura, CASE WHEN f.tipofactura = 2 THEN 2 ELSE 1 END, f.total, f.fechaemision,
           coalesce(f.nombrecliente,''), coalesce(f.listaparaanular,false), coalesce(f.es_ccp,false),
           coalesce(f.id_forma_entrega,1), coalesce(f.id_forma_pago,0), coalesce(f.permite_cobrar_pago,true)
      FROM public.facturas f
     WHERE f.sucursal = p_sucursal AND f.pendiente AND NOT coalesce(f.nula,false) AND f.fechaemision <= p_fecha
    UNION ALL
    SELECT r.numerorecibo, 3, r.monto, r.fechaemision, coalesce(r.nombrecliente,''), false, coalesce(r.es_ccp,false), 1, 0, true
      FROM public.recibos r
     WHERE r.sucursal = p_sucursal AND r.pendiente AND NOT coalesce(r.nulo,false) AND r.fechaemision <= p_fecha
    UNION ALL
    SELECT c.numerodocumento, 4, c.total, c.fechaemision, coalesce(c.nombrecliente,''), coalesce(c.listaparaanular,false), false, 1, 0, true
      FROM public.cambiosdevoluciones c
     WHERE c.sucursal = p_sucursal AND c.cdpendiente AND NOT coalesce(c.nulo,false) AND c.fechaemision <= p_fecha
    UNION ALL
    SELECT n.numeronota, 5, n.monto, n.fechaemision, coalesce(n.nombrecliente,''), false, false, 1, 0, true
      FROM public.notascredito n
     WHERE n.sucursal = p_sucursal AND n.pendiente AND NOT coalesce(n.nula,false) AND n.fechaemision <= p_fecha
    UNION ALL
    SELECT d.numeronota, 6, d.monto, d.fechaemision, coalesce(d.nombrecliente,''), false, false, 1, 0, true
      FROM public.notasdebito d
     WHERE d.sucursal = p_sucursal AND d.pendiente AND NOT coalesce(d.nula,false) AND d.fechaemision <= p_fecha
    ORDER BY 2, 1
$$;

-- Facturas de contado pendientes (recarga tras un cobro)
CREATE OR REPLACE FUNCTION public.v3_sp_carga_facturas_contado_pendientes(p_fecha timestamp, p_sucursal varchar)
RETURNS TABLE(numerofactura varchar, tipo integer, valor_1 numeric, valor_2 date, cliente varchar,
              listaparaanular boolean, es_ccp boolean, id_forma_entrega integer, id_forma_pago integer,
              permite_cobrar_pago boolean) LANGUAGE sql STABLE AS $$
    SELECT v.* FROM public.ft_view_facturas_caja_v3(p_fecha::date, p_sucursal) v WHERE v.tipo = 1
$$;

-- Documentos ya cobrados / liberados en la fecha de posteo
CREATE OR REPLACE FUNCTION public.v3_sp_devuelve_documentos_cancelados(p_fecha date, p_sucursal varchar)
RETURNS TABLE(numerofactura varchar, tipo integer, valor_1 numeric, valor_2 date, cliente varchar,
              listaparaanular boolean, es_ccp boolean, id_forma_entrega integer, id_forma_pago integer,
              permite_cobrar_pago boolean) LANGUAGE sql STABLE AS $$
    SELECT pd.numerodocumento,
           CASE pd.tipodocumento WHEN 'FACT' THEN coalesce((SELECT CASE WHEN f.tipofactura = 2 THEN 2 ELSE 1 END FROM public.facturas f
                                                      WHERE f.numerofactura = pd.numerodocumento LIMIT 1), 1)
                                 WHEN 'REC' THEN 3 WHEN 'C/D' THEN 4 WHEN 'N/C' THEN 5 WHEN 'N/D' THEN 6 ELSE 7 END,
           p.montototal, p.fechaposteo,
           coalesce((SELECT f.nombrecliente FROM public.facturas f WHERE f.numerofactura = pd.numerodocumento LIMIT 1),
                    (SELECT r.nombrecliente FROM public.recibos r WHERE r.numerorecibo = pd.numerodocumento LIMIT 1),
                    (SELECT c.nombrecliente FROM public.cambiosdevoluciones c WHERE c.numerodocumento = pd.numerodocumento LIMIT 1),
                    (SELECT d.nombrecliente FROM public.notasdebito d WHERE d.numeronota = pd.numerodocumento LIMIT 1), '')::varchar,
           coalesce((SELECT f.listaparaanular FROM public.facturas f WHERE f.numerofactura = pd.numerodocumento LIMIT 1), false),
           false, 1, 0, true
      FROM public.pagos p JOIN public.pagodetalledocumentos pd ON pd.numerotransaccion = p.numerotransaccion
     WHERE p.sucursal = p_sucursal AND p.fechaposteo = p_fecha AND NOT coalesce(p.nulo,false)
    UNION ALL
    SELECT n.numeronota, 5, n.monto, n.fechaliberado, coalesce(n.nombrecliente,''), false, false, 1, 0, true
      FROM public.notascredito n
     WHERE n.sucursal = p_sucursal AND NOT n.pendiente AND n.fechaliberado = p_fecha
    UNION ALL
    SELECT c.numerodocumento, 4, c.total, c.fechacdliberado, coalesce(c.nombrecliente,''), coalesce(c.listaparaanular,false), false, 1, 0, true
      FROM public.cambiosdevoluciones c
     WHERE c.sucursal = p_sucursal AND NOT c.cdpendiente AND c.fechacdliberado = p_fecha
       AND NOT EXISTS (SELECT 1 FROM public.pagodetalledocumentos x WHERE x.numerodocumento = c.numerodocumento)
    UNION ALL
    SELECT x.numerofactura, x.tipofactura, x.total, x.fechapago, coalesce(x.nombrecliente,''), coalesce(x.listaparaanular,false), false, 1, 0, true
      FROM public.facturas x
     WHERE x.sucursal = p_sucursal AND x.tipofactura = 2 AND NOT x.pendiente AND x.fechapago = p_fecha
       AND NOT EXISTS (SELECT 1 FROM public.pagodetalledocumentos y WHERE y.numerodocumento = x.numerofactura)
    ORDER BY 2, 1
$$;

-- Tipos de vale habilitados (tipo int4 = frmIngresoCaja.TiposDeVale)
CREATE OR REPLACE FUNCTION contabilidad.ft_carga_tipos_de_vale_habilitados()
RETURNS TABLE(tipo integer, descripcion varchar) LANGUAGE sql STABLE AS $$
    SELECT t.tipo, t.descripcion FROM contabilidad.tipos_de_vale t WHERE t.habilitado ORDER BY t.tipo
$$;

-- Hay liquidacion cerrada (no proforma) de esta caja para la fecha y sucursal
CREATE OR REPLACE FUNCTION public.ft_hay_liquidacion_cerrada_para_esta_fecha_y_sucursal(p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT EXISTS (SELECT 1 FROM contabilidad.liquidacion l
                    WHERE l.fecha = p_fecha AND l.sucursal = p_sucursal AND l.cajaid = p_cajaid
                      AND NOT coalesce(l.proforma,false) AND coalesce(l.cerrada,true))
$$;

-- Libera un cambio/devolucion en la caja
CREATE OR REPLACE FUNCTION public.ft_liberar_cambiodevolucion(p_numero_cambiodevolucion varchar, p_fecha_liberado date)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.cambiosdevoluciones SET cdpendiente = false, fechacdliberado = p_fecha_liberado
     WHERE numerodocumento = p_numero_cambiodevolucion AND cdpendiente;
    RETURN FOUND;
END $$;

-- Libera una nota de credito en el corte de la fecha
CREATE OR REPLACE FUNCTION public.ft_liberar_notacredito(p_sucursal varchar, p_numeronota varchar, p_fechaliberado date, p_caja varchar, p_cajero varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.notascredito SET pendiente = false, fechaliberado = p_fechaliberado, cajaid = p_caja, cajeroid = p_cajero
     WHERE numeronota = p_numeronota AND sucursal = p_sucursal AND pendiente;
    RETURN FOUND;
END $$;

-- Puntos a redimir por una nota de credito: documento (la nota), cliente de lealtad, monto y si la factura
-- de origen se posteo con puntos
CREATE OR REPLACE FUNCTION public.ft_devuelve_numerofactura_de_nc(p_numero_notacredito varchar, p_sucursal varchar)
RETURNS TABLE(documento varchar, clienteid varchar, monto varchar, posteada_con_puntos boolean) LANGUAGE sql STABLE AS $$
    SELECT n.numeronota::varchar, nullif(coalesce(n.clienteid_lealtad,0),0)::varchar, trunc(n.monto)::varchar,
           coalesce(n.posteada_con_puntos,false) OR coalesce((SELECT f.acredito_puntos FROM public.facturas f WHERE f.numerofactura = n.numerofactura LIMIT 1), false)
      FROM public.notascredito n WHERE n.numeronota = p_numero_notacredito AND n.sucursal = p_sucursal
$$;

-- Cambio/devolucion ligado a una nota de credito
CREATE OR REPLACE FUNCTION public.ft_devuelve_cambiodevolucion_from_notacredito(p_nota_credito varchar)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT c.numerodocumento FROM public.cambiosdevoluciones c WHERE c.numeronotacredito = p_nota_credito LIMIT 1), '')::varchar
$$;

-- Factura de referencia de un cambio/devolucion
CREATE OR REPLACE FUNCTION lealtad.sp_devuelve_factura_referencia(p_numerodocumentocd varchar, p_sucursal varchar)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT c.numerofactura FROM public.cambiosdevoluciones c
                      WHERE c.numerodocumento = p_numerodocumentocd AND c.sucursal = p_sucursal LIMIT 1), '')::varchar
$$;

-- Numero de documento de la siguiente transaccion de puntos del documento: el numero mismo la primera vez; despues,
-- el numero y la cuenta de sus transacciones anteriores (F1, F1-1, F1-2, ...). p_tipodocumento (1 factura, 2 cambio/
-- devolucion) no se compara: las transacciones guardan el tipo de MisPuntosLocal.
CREATE OR REPLACE FUNCTION lealtad.sp_devuelve_conteo_transaccion_mis_puntos(p_numerodocumento varchar, p_sucursal varchar, p_tipodocumento integer)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT (p_numerodocumento || CASE WHEN count(*) > 0 THEN '-' || count(*) ELSE '' END)::varchar FROM lealtad.transacciones_puntos t
     WHERE t.sucursal = p_sucursal AND (t.numerodocumento = p_numerodocumento OR (left(t.numerodocumento, length(p_numerodocumento)) = p_numerodocumento
           AND substr(t.numerodocumento, length(p_numerodocumento) + 1) ~ '^-[0-9]+$'))
$$;

-- El cliente de lealtad recibio puntos por la factura
CREATE OR REPLACE FUNCTION public.ft_verifica_acredito_puntos_cliente_lealtad(p_numerofactura varchar)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT f.acredito_puntos FROM public.facturas f WHERE f.numerofactura = p_numerofactura LIMIT 1), false)
$$;

CREATE OR REPLACE FUNCTION public.ft_mant_update_despostea_acredito_puntos(p_numerofactura varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.facturas SET acredito_puntos = false WHERE numerofactura = p_numerofactura;
    RETURN FOUND;
END $$;

CREATE OR REPLACE FUNCTION public.ft_mant_actualiza_puntos_acreditado_factura_cliente_lealtad(p_numerofactura varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.facturas SET acredito_puntos = true WHERE numerofactura = p_numerofactura;
    RETURN FOUND;
END $$;

-- La factura tiene un cliente de lealtad al que se le acreditan puntos
CREATE OR REPLACE FUNCTION public.ft_verifica_factura_aplica_puntos_cliente_lealtad(p_numerofactura varchar)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT coalesce(f.cliente_exclusivo_id,0) > 0 OR coalesce(f.cliente_experto_id,0) > 0
                       FROM public.facturas f WHERE f.numerofactura = p_numerofactura LIMIT 1), false)
$$;

-- Despostea (anula) el pago de un documento y lo deja pendiente de nuevo
CREATE OR REPLACE FUNCTION public.caja_despostear_pago(p_numerodocumento varchar, p_sucursal varchar, p_tipodocumento integer)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE v_tx integer;
BEGIN
    FOR v_tx IN SELECT pd.numerotransaccion FROM public.pagodetalledocumentos pd
                 WHERE pd.numerodocumento = p_numerodocumento AND pd.sucursal = p_sucursal LOOP
        UPDATE public.pagos SET nulo = true WHERE numerotransaccion = v_tx;
        -- todos los documentos del mismo pago vuelven a quedar pendientes
        UPDATE public.facturas f SET pendiente = true, cajaid = NULL, cajeroid = NULL, fechapago = NULL
          FROM public.pagodetalledocumentos x WHERE x.numerotransaccion = v_tx AND x.numerodocumento = f.numerofactura;
        UPDATE public.recibos r SET pendiente = true, cajaid = NULL, cajeroid = NULL
          FROM public.pagodetalledocumentos x WHERE x.numerotransaccion = v_tx AND x.numerodocumento = r.numerorecibo;
        UPDATE public.cambiosdevoluciones c SET cdpendiente = true, fechacdliberado = NULL, cajaid = NULL, cajeroid = NULL
          FROM public.pagodetalledocumentos x WHERE x.numerotransaccion = v_tx AND x.numerodocumento = c.numerodocumento;
        UPDATE public.notasdebito d SET pendiente = true, cajaid = NULL, cajeroid = NULL
          FROM public.pagodetalledocumentos x WHERE x.numerotransaccion = v_tx AND x.numerodocumento = d.numeronota;
        DELETE FROM public.pagodetalledocumentos WHERE numerotransaccion = v_tx;
    END LOOP;
    IF p_tipodocumento = 4 THEN
        UPDATE public.cambiosdevoluciones SET cdpendiente = true, fechacdliberado = NULL
         WHERE numerodocumento = p_numerodocumento AND sucursal = p_sucursal;
    ELSIF p_tipodocumento = 2 THEN
        UPDATE public.facturas SET pendiente = true, fechapago = NULL, firmada = false
         WHERE numerofactura = p_numerodocumento AND sucursal = p_sucursal;
    END IF;
    RETURN true;
END $$;

-- Comision pagada asociada al documento
CREATE OR REPLACE FUNCTION public.v2_dev_true_comision_pagada(p_num_cambiodev varchar)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT EXISTS (SELECT 1 FROM public.comisionmecanicos c
                    WHERE c.pagado AND (c.numerofactura = p_num_cambiodev OR 'CD' || c.numerofactura = p_num_cambiodev
                          OR c.numerofactura = (SELECT cd.numerofactura FROM public.cambiosdevoluciones cd
                                                 WHERE cd.numerodocumento = p_num_cambiodev OR 'CD' || cd.numerodocumento = p_num_cambiodev LIMIT 1)))
$$;

-- Marca la factura "lista para anular"
CREATE OR REPLACE FUNCTION public.v2_anular_factura(p_num_factura varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.facturas SET listaparaanular = true WHERE numerofactura = p_num_factura;
    RETURN FOUND;
END $$;

CREATE OR REPLACE FUNCTION public.v2_anular_comision(p_num_factura varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.comisionmecanicos SET anulada = true WHERE numerofactura = p_num_factura AND NOT pagado;
    RETURN true;
END $$;

-- Cambio/devolucion (numero con prefijo "CD") y su comision: lista para anular
CREATE OR REPLACE FUNCTION public.v2_marcaanular_cambiodev_comision(p_num_cambiodev varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE v_num varchar := CASE WHEN p_num_cambiodev LIKE 'CD%' THEN substr(p_num_cambiodev, 3) ELSE p_num_cambiodev END;
BEGIN
    UPDATE public.cambiosdevoluciones SET listaparaanular = true WHERE numerodocumento IN (v_num, p_num_cambiodev);
    UPDATE public.comisionmecanicos SET anulada = true WHERE numerodocumento IN (v_num, p_num_cambiodev) AND NOT pagado;
    RETURN true;
END $$;

-- Al marcar para anular un documento ya cobrado, su pago se elimina
CREATE OR REPLACE FUNCTION public.v2_ft_elimina_pago_posteado_al_marcar_para_anular(p_numerodocumento varchar, p_sucursal varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE v_num varchar := CASE WHEN p_numerodocumento LIKE 'CD%' THEN substr(p_numerodocumento, 3) ELSE p_numerodocumento END;
BEGIN
    UPDATE public.pagos SET nulo = true
     WHERE numerotransaccion IN (SELECT numerotransaccion FROM public.pagodetalledocumentos
                                  WHERE numerodocumento IN (v_num, p_numerodocumento) AND sucursal = p_sucursal);
    RETURN true;
END $$;

-- Pago multiple: todos los documentos del pago quedan listos para anular
CREATE OR REPLACE FUNCTION public.ft_marcar_listo_para_anular_pago_multiple(p_doc varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.facturas SET listaparaanular = true
     WHERE numerofactura IN (SELECT x.numerodocumento FROM public.pagodetalledocumentos x
                              WHERE x.numerotransaccion IN (SELECT numerotransaccion FROM public.pagodetalledocumentos WHERE numerodocumento = p_doc));
    UPDATE public.cambiosdevoluciones SET listaparaanular = true
     WHERE numerodocumento IN (SELECT x.numerodocumento FROM public.pagodetalledocumentos x
                                WHERE x.numerotransaccion IN (SELECT numerotransaccion FROM public.pagodetalledocumentos WHERE numerodocumento = p_doc));
    RETURN true;
END $$;

-- ---------------------------------------------------------------- vales
-- monto en la moneda del vale (la caja convierte los vales en dolares con su tasa).
CREATE OR REPLACE FUNCTION public.v3_sp_devuelve_vales_autorizados(p_sucursal varchar, p_fecha date)
RETURNS TABLE(numerotransaccion integer, fecha date, monto numeric, tipo integer, nombrejefe varchar, nombrecajero varchar,
              numerocuenta varchar, nombrecorto varchar, montodolar numeric, caja varchar, tipo_vale integer, descripcion varchar)
LANGUAGE sql STABLE AS $$
    SELECT v.numerotransaccion, v.fecha, v.monto, v.tipo, coalesce(v.autorizado,'')::varchar,
           coalesce(v.entregado,'')::varchar, coalesce(v.numerocuenta,'')::varchar, coalesce(t.nombrecorto,'')::varchar,
           CASE WHEN v.tipo = 2 THEN v.monto ELSE 0 END, coalesce(v.cajaid,'')::varchar, v.tipo_vale, coalesce(tv.descripcion,'')::varchar
      FROM contabilidad.vales v
      LEFT JOIN contabilidad.tipovale t ON t.tipo = v.tipo
      LEFT JOIN contabilidad.tipos_de_vale tv ON tv.tipo = v.tipo_vale
     WHERE v.sucursal = p_sucursal AND v.fecha = p_fecha AND NOT coalesce(v.nulo,false)
     ORDER BY v.numerotransaccion
$$;

CREATE OR REPLACE FUNCTION contabilidad.v3_sp_carga_vales_proforma(p_fecha date, p_sucursal varchar)
RETURNS TABLE(numerotransaccion integer, fecha date, monto numeric, tipo integer, nombrejefe varchar, nombrecajero varchar,
              numerocuenta varchar, nombrecorto varchar, autorizar boolean, montodolar numeric, tipo_vale integer, descripcion_tipo varchar)
LANGUAGE sql STABLE AS $$
    SELECT v.numerotransaccion, v.fecha, v.monto, v.tipo, ''::varchar, coalesce(c.nombrecajero, v.entregado, '')::varchar,
           coalesce(v.numerocuenta,'')::varchar, coalesce(t.nombrecorto,'')::varchar, false, 0::numeric, v.tipo_vale,
           coalesce(tv.descripcion,'')::varchar
      FROM contabilidad.valesproforma v
      LEFT JOIN contabilidad.tipovale t ON t.tipo = v.tipo
      LEFT JOIN contabilidad.tipos_de_vale tv ON tv.tipo = v.tipo_vale
      LEFT JOIN public.cajeros c ON c.codigocajero = v.entregado
     WHERE v.sucursal = p_sucursal AND v.fecha = p_fecha AND NOT v.procesado
     ORDER BY v.numerotransaccion
$$;

CREATE OR REPLACE FUNCTION contabilidad.v4_sp_inserta_vale_proforma(p_fecha date, p_monto numeric, p_tipo integer, p_entregado varchar,
    p_tasacambiaria numeric, p_numerocuenta varchar, p_codigobanco integer, p_codigo_caja varchar, p_codigo_cajero varchar,
    p_sucursal varchar, p_tipo_vale integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO contabilidad.valesproforma(fecha, monto, tipo, entregado, tasacambio, numerocuenta, codigobanco, cajaid, cajeroid, sucursal, tipo_vale)
    VALUES (p_fecha, p_monto, p_tipo, p_entregado, coalesce(p_tasacambiaria,1), p_numerocuenta, p_codigobanco, p_codigo_caja, p_codigo_cajero, p_sucursal, p_tipo_vale)
    RETURNING numerotransaccion INTO v_id;
    RETURN v_id;
END $$;

-- Vale definitivo a partir de una proforma autorizada
CREATE OR REPLACE FUNCTION contabilidad.v3_sp_ingreso_vale(p_fecha date, p_monto numeric, p_tipo integer, p_autorizado varchar, p_entregado varchar,
    p_tasacambiaria numeric, p_numerocuenta varchar, p_codigobanco integer, p_sucursal varchar, p_transaccion integer,
    p_cajaid varchar, p_cajeroid varchar, p_tipo_vale integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO contabilidad.vales(fecha, monto, tipo, autorizado, entregado, tasacambio, numerocuenta, codigobanco, sucursal,
                                   cajaid, cajeroid, tipo_vale, numerotransaccionproforma)
    VALUES (p_fecha, p_monto, p_tipo, p_autorizado, p_entregado, coalesce(p_tasacambiaria,1), p_numerocuenta, p_codigobanco, p_sucursal,
            p_cajaid, p_cajeroid, p_tipo_vale, p_transaccion)
    RETURNING numerotransaccion INTO v_id;
    UPDATE contabilidad.valesproforma SET procesado = true WHERE numerotransaccion = p_transaccion;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.v2_sp_ingreso_vale(p_fecha date, p_monto numeric, p_tipo integer, p_autorizado varchar, p_entregado varchar,
    p_tasacambiaria numeric, p_numerocuenta varchar, p_codigobanco integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO contabilidad.vales(fecha, monto, tipo, autorizado, entregado, tasacambio, numerocuenta, codigobanco)
    VALUES (p_fecha, p_monto, p_tipo, p_autorizado, p_entregado, coalesce(p_tasacambiaria,1), p_numerocuenta, p_codigobanco)
    RETURNING numerotransaccion INTO v_id;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION contabilidad.v2_sp_anular_vale(p_num_transaccion integer)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE contabilidad.vales SET nulo = true WHERE numerotransaccion = p_num_transaccion AND NOT coalesce(nulo,false) AND idliquidacion IS NULL;
    RETURN FOUND;
END $$;

-- ---------------------------------------------------------------- comisiones de mecanicos
CREATE OR REPLACE FUNCTION public.v3_sp_pagar_comisiones_mecanico(p_codigo_mecanico varchar, p_sucursal varchar)
RETURNS TABLE(numerofactura varchar, codigomecanico varchar, nombremecanico varchar, numerodocumento varchar, fechaemision date,
              comision numeric, nombrecliente varchar, saldofactura numeric, tipofactura integer)
LANGUAGE sql STABLE AS $$
    SELECT c.numerofactura, c.codigomecanico,
           coalesce((SELECT l.nombres || ' ' || coalesce(l.apellido1,'') FROM lealtad.clientes l WHERE l.clienteid::varchar = c.codigomecanico LIMIT 1), '')::varchar,
           c.numerodocumento, coalesce(f.fechaemision, c.fecha), c.comision, coalesce(f.nombrecliente,'')::varchar,
           CASE WHEN coalesce(f.pendiente,false) THEN coalesce(f.total,0) ELSE 0 END, coalesce(f.tipofactura,1)
      FROM public.comisionmecanicos c LEFT JOIN public.facturas f ON f.numerofactura = c.numerofactura
     WHERE c.codigomecanico = p_codigo_mecanico AND c.sucursal = p_sucursal AND NOT c.pagado AND NOT coalesce(c.anulada,false)
     ORDER BY 5
$$;

-- Marca pagada la comision de una factura en la fecha dada
CREATE OR REPLACE FUNCTION public.ft_pagar_comision_mecanico(p_numerodocumento varchar, p_fechapago date, p_cajaid varchar, p_cajeroid varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.comisionmecanicos SET pagado = true, pendiente = false, fechapago = p_fechapago, cajaid = p_cajaid, cajeroid = p_cajeroid
     WHERE numerodocumento = p_numerodocumento AND NOT pagado;
    RETURN FOUND;
END $$;

-- Cliente experto (mecanico): codigo, nombre, enrolado, identidad
CREATE OR REPLACE FUNCTION accounts.ft_get_cliente_experto(p_codigomecanico integer)
RETURNS TABLE(clienteid integer, nombre varchar, enrolado boolean, cedula varchar) LANGUAGE sql STABLE AS $$
    SELECT l.clienteid, (coalesce(l.nombres,'') || ' ' || coalesce(l.apellido1,'') || ' ' || coalesce(l.apellido2,''))::varchar,
           coalesce(l.enrolado,false), coalesce(l.cedula,'')::varchar
      FROM lealtad.clientes l WHERE l.clienteid = p_codigomecanico
$$;

-- Comisiones pagadas (liquidacion proforma: v3; definitiva: v2)
CREATE OR REPLACE FUNCTION public.v2_rpt_comisiones_mecanicos_pagadas(p_sucursal varchar, p_fechadesde date, p_fechahasta date, p_cajaid varchar)
RETURNS TABLE(numerodocumento varchar, numerofactura varchar, codigomecanico varchar, nombremecanico varchar, fechapago date, comision numeric)
LANGUAGE sql STABLE AS $$
    SELECT c.numerodocumento, c.numerofactura, c.codigomecanico,
           coalesce((SELECT l.nombres || ' ' || coalesce(l.apellido1,'') FROM lealtad.clientes l WHERE l.clienteid::varchar = c.codigomecanico LIMIT 1), '')::varchar,
           c.fechapago, c.comision
      FROM public.comisionmecanicos c
     WHERE c.pagado AND c.sucursal = p_sucursal AND c.fechapago BETWEEN p_fechadesde AND p_fechahasta
       AND (p_cajaid IS NULL OR c.cajaid = p_cajaid)
     ORDER BY c.fechapago, c.numerodocumento
$$;

CREATE OR REPLACE FUNCTION public.v3_rpt_comisiones_mecanicos_pagadas(p_sucursal varchar, p_fechadesde date, p_fechahasta date, p_cajaid varchar)
RETURNS TABLE(numerodocumento varchar, numerofactura varchar, codigomecanico varchar, nombremecanico varchar, fechapago date, comision numeric)
LANGUAGE sql STABLE AS $$
    SELECT * FROM public.v2_rpt_comisiones_mecanicos_pagadas(p_sucursal, p_fechadesde, p_fechahasta, p_cajaid)
$$;

-- Recibos posteados del dia para la liquidacion
CREATE OR REPLACE FUNCTION contabilidad.v2_devuelve_recibos(p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS TABLE(numerorecibo varchar, cuentacredito varchar, nombrecliente varchar, fechaemision date, monto numeric)
LANGUAGE sql STABLE AS $$
    SELECT r.numerorecibo, coalesce(r.cuentacredito,'')::varchar, coalesce(r.nombrecliente,'')::varchar, r.fechaemision, r.monto
      FROM public.recibos r
      JOIN public.pagodetalledocumentos pd ON pd.numerodocumento = r.numerorecibo AND pd.tipodocumento = 'REC'
      JOIN public.pagos p ON p.numerotransaccion = pd.numerotransaccion AND NOT coalesce(p.nulo,false)
     WHERE r.sucursal = p_sucursal AND p.fechaposteo = p_fecha AND (p_cajaid IS NULL OR r.cajaid = p_cajaid)
     ORDER BY r.numerorecibo
$$;

CREATE OR REPLACE FUNCTION contabilidad.v3_devuelve_recibos(p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS TABLE(numerorecibo varchar, cuentacredito varchar, nombrecliente varchar, fechaemision date, monto numeric)
LANGUAGE sql STABLE AS $$
    SELECT * FROM contabilidad.v2_devuelve_recibos(p_fecha, p_sucursal, p_cajaid)
$$;

-- Facturas pagadas con tarjeta de credito en la fecha
CREATE OR REPLACE FUNCTION public.ft_arqueo_detalle_tarjeta_credito(p_caja_id varchar, p_liquidacion_proforma boolean, p_sucursal varchar, p_fecha date)
RETURNS TABLE(numerofactura varchar, emisor varchar, ultimos_4_digitos varchar, monto numeric, impuesto numeric)
LANGUAGE sql STABLE AS $$
    SELECT pd.numerodocumento, coalesce(e.descripcion,'')::varchar, coalesce(d.ultimos_4_digitos,'')::varchar, d.monto, coalesce(d.impuesto_tc,0)
      FROM public.pagos p
      JOIN public.pagodetalle d ON d.numerotransaccion = p.numerotransaccion
      JOIN public.pagodetalledocumentos pd ON pd.numerotransaccion = p.numerotransaccion
      LEFT JOIN public.emisores e ON e.codigoemisor = d.codigoemisor
     WHERE p.sucursal = p_sucursal AND p.fechaposteo = p_fecha AND NOT coalesce(p.nulo,false)
       AND (p_caja_id IS NULL OR p.cajaid = p_caja_id) AND e.tipoemisor = 1
     ORDER BY 1
$$;

-- ---------------------------------------------------------------- impresion pendiente
CREATE OR REPLACE FUNCTION public.sp_devuelve_documento_pendiente_imprimir(p_sucursal varchar)
RETURNS TABLE(facturas_domicilio integer, facturas_credito integer, cambiosdevoluciones integer, facturas_taller integer,
              notascredito integer, count_vales_taller integer) LANGUAGE sql STABLE AS $$
    SELECT (SELECT count(*) FROM public.facturas f WHERE f.sucursal = p_sucursal AND f.pendiente_imprimir AND f.id_forma_entrega = 3)::int,
           (SELECT count(*) FROM public.facturas f WHERE f.sucursal = p_sucursal AND f.pendiente_imprimir AND f.tipofactura = 2 AND f.id_forma_entrega <> 3)::int,
           (SELECT count(*) FROM public.cambiosdevoluciones c WHERE c.sucursal = p_sucursal AND c.pendiente_imprimir)::int,
           (SELECT count(*) FROM public.facturas f WHERE f.sucursal = p_sucursal AND f.pendiente_imprimir AND f.es_taller AND f.id_forma_entrega <> 3 AND f.tipofactura <> 2)::int,
           (SELECT count(*) FROM public.notascredito n WHERE n.sucursal = p_sucursal AND n.pendiente_imprimir)::int,
           (SELECT count(*) FROM area_servicio.vales_taller v WHERE v.sucursal = p_sucursal AND NOT v.impreso)::int
$$;

-- Numeros de los documentos pendientes de imprimir de un tipo (nombre de TIPO_DOCUMENTO_ALARMA)
CREATE OR REPLACE FUNCTION public.sp_devuelve_documento_pendiente_imprimir(p_sucursal varchar, p_tipodocumento varchar)
RETURNS SETOF varchar LANGUAGE sql STABLE AS $$
    SELECT f.numerofactura FROM public.facturas f WHERE p_tipodocumento = 'FACTURAS_DOMICILIO'
       AND f.sucursal = p_sucursal AND f.pendiente_imprimir AND f.id_forma_entrega = 3
    UNION ALL
    SELECT f.numerofactura FROM public.facturas f WHERE p_tipodocumento = 'FACTURAS_CREDITO'
       AND f.sucursal = p_sucursal AND f.pendiente_imprimir AND f.tipofactura = 2 AND f.id_forma_entrega <> 3
    UNION ALL
    SELECT f.numerofactura FROM public.facturas f WHERE p_tipodocumento = 'FACTURAS_TALLER'
       AND f.sucursal = p_sucursal AND f.pendiente_imprimir AND f.es_taller AND f.id_forma_entrega <> 3 AND f.tipofactura <> 2
    UNION ALL
    SELECT c.numerodocumento FROM public.cambiosdevoluciones c WHERE p_tipodocumento = 'CAMBIOS_DEVOLUCIONES'
       AND c.sucursal = p_sucursal AND c.pendiente_imprimir
    UNION ALL
    SELECT n.numeronota FROM public.notascredito n WHERE p_tipodocumento = 'NOTAS_CREDITO'
       AND n.sucursal = p_sucursal AND n.pendiente_imprimir
$$;

-- Vales de taller pendientes de imprimir (se marcan impresos al leerlos)
CREATE OR REPLACE FUNCTION area_servicio.ft_proc_devuelve_datos_vale_taller(p_sucursal varchar)
RETURNS TABLE(empleado_autorizo_firma varchar, empleado_autoriza varchar, fecha varchar, informacion_adicional varchar,
              "Monto_vale" numeric, proveedor varchar, tienda varchar, empleado_solicito varchar, id_ordentrabajo integer,
              impuesto numeric, total numeric) LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY
    WITH x AS (UPDATE area_servicio.vales_taller v SET impreso = true WHERE v.sucursal = p_sucursal AND NOT v.impreso RETURNING v.*)
    SELECT coalesce(x.empleado_autorizo_firma,'')::varchar, coalesce(x.empleado_autoriza,'')::varchar, to_char(x.fecha,'DD/MM/YYYY')::varchar,
           coalesce(x.informacion_adicional,'')::varchar, x.monto_vale, coalesce(x.proveedor,'')::varchar, x.sucursal::varchar,
           coalesce(x.empleado_solicito,'')::varchar, coalesce(x.id_ordentrabajo,0), coalesce(x.impuesto,0), x.monto_vale + coalesce(x.impuesto,0)
      FROM x ORDER BY x.id;
END $$;

-- Retraso de impresion por sucursal (ms)
CREATE OR REPLACE FUNCTION public.sp_devuelve_ajuste_delay_impresora_caja(p_sucursal varchar)
RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT a.delay_ms FROM public.ajuste_delay_impresora_caja a WHERE a.sucursal = p_sucursal), 0)
$$;

CREATE OR REPLACE FUNCTION public.sp_devuelve_nombre_cajero(p_cajero_id varchar)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT c.nombrecajero FROM public.cajeros c WHERE c.codigocajero = p_cajero_id LIMIT 1), '')::varchar
$$;

CREATE OR REPLACE FUNCTION public.sp_devuelve_nombre_cliente_en_documento(p_numero_documento varchar)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT f.nombrecliente FROM public.facturas f WHERE f.numerofactura = p_numero_documento LIMIT 1),
                    (SELECT c.nombrecliente FROM public.cambiosdevoluciones c WHERE c.numerodocumento = p_numero_documento LIMIT 1), '')::varchar
$$;

-- ---------------------------------------------------------------- canjes de premios
CREATE OR REPLACE FUNCTION lealtad_premios.dt_canjes_pendientes(p_cliente_id integer)
RETURNS TABLE(canjeid integer, clienteid integer, fecha date, premio varchar, puntos integer, seleccionar boolean)
LANGUAGE sql STABLE AS $$
    SELECT c.canjeid, c.clienteid, c.fecha, coalesce(c.premio,'')::varchar, c.puntos, false
      FROM lealtad_premios.canjes c WHERE c.clienteid = p_cliente_id AND NOT c.entregado ORDER BY c.canjeid
$$;

CREATE OR REPLACE FUNCTION lealtad_premios.sp_liberar_canje_desde_caja(p_cajaid varchar, p_cajeroid varchar, p_canje_id integer)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE lealtad_premios.canjes SET entregado = true, fechaentrega = now(), cajaid = p_cajaid, cajeroid = p_cajeroid
     WHERE canjeid = p_canje_id AND NOT entregado;
    RETURN FOUND;
END $$;

-- Cheques recibidos por la caja en una fecha
CREATE OR REPLACE FUNCTION public.ft_consulta_cheques_recibidos(p_caja_id varchar, p_fecha_cobro_cheque date)
RETURNS TABLE(numerodocumento varchar, emisor varchar, nombreduenio varchar, nombreportador varchar, numeroidentidad varchar,
              fechacobrocheque date, monto numeric) LANGUAGE sql STABLE AS $$
    SELECT pd.numerodocumento, coalesce(e.descripcion,'')::varchar, coalesce(d.nombreduenio,'')::varchar,
           coalesce(d.nombreportador,'')::varchar, coalesce(d.numeroidentidad,'')::varchar, d.fechacobrocheque, d.monto
      FROM public.pagos p
      JOIN public.pagodetalle d ON d.numerotransaccion = p.numerotransaccion
      JOIN public.pagodetalledocumentos pd ON pd.numerotransaccion = p.numerotransaccion
      JOIN public.emisores e ON e.codigoemisor = d.codigoemisor AND e.tipoemisor = 2
     WHERE p.cajaid = p_caja_id AND p.fechaposteo = p_fecha_cobro_cheque AND NOT coalesce(p.nulo,false)
    UNION ALL
    -- cheques cambiados en la caja (documento CHQ, tipo 7)
    SELECT p.numerodocumento, 'CAMBIO DE CHEQUE'::varchar, ''::varchar, ''::varchar, ''::varchar, p.fechaposteo, p.montototal
      FROM public.pagos p
     WHERE p.tipodocumentoref = 'CHQ' AND p.cajaid = p_caja_id AND p.fechaposteo = p_fecha_cobro_cheque AND NOT coalesce(p.nulo,false)
     ORDER BY 1
$$;

-- ---------------------------------------------------------------- pagos
CREATE OR REPLACE FUNCTION public.v4_sp_insert_pago(p_numerodocumento varchar, p_sucursal varchar, p_codigocaja varchar, p_montototal numeric,
    p_tipodocumentoref varchar, p_fechaposteo date, p_cajaid varchar, p_cajeroid varchar)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO public.pagos(numerodocumento, sucursal, codigocaja, montototal, tipodocumentoref, fechaposteo, cajaid, cajeroid)
    VALUES (p_numerodocumento, p_sucursal, p_codigocaja, p_montototal, p_tipodocumentoref, p_fechaposteo, p_cajaid, p_cajeroid)
    RETURNING numerotransaccion INTO v_id;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION public.v3_sp_insert_pagodetalle(p_numerotransaccion integer, p_monto numeric, p_nombreportador varchar,
    p_numeroidentidad varchar, p_telefonoportador varchar, p_confirmadopor varchar, p_nombreduenio varchar, p_telefonoduenio varchar,
    p_codigoemisor integer, p_cajaid varchar, p_codigocajero varchar, p_num_cuenta varchar, p_codigo_banco varchar)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO public.pagodetalle(numerotransaccion, monto, nombreportador, numeroidentidad, telefonoportador, confirmadopor,
                                   nombreduenio, telefonoduenio, codigoemisor, cajaid, codigocajero, numerocuenta, codigobanco)
    VALUES (p_numerotransaccion, p_monto, p_nombreportador, p_numeroidentidad, p_telefonoportador, p_confirmadopor,
            p_nombreduenio, p_telefonoduenio, p_codigoemisor, p_cajaid, p_codigocajero, p_num_cuenta, nullif(p_codigo_banco,'')::integer)
    RETURNING id INTO v_id;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION public.v4_sp_insert_pagodetalle(p_numerotransaccion integer, p_monto numeric, p_nombreportador varchar,
    p_numeroidentidad varchar, p_telefonoportador varchar, p_confirmadopor varchar, p_nombreduenio varchar, p_telefonoduenio varchar,
    p_codigoemisor integer, p_cajaid varchar, p_codigocajero varchar, p_num_cuenta varchar, p_codigo_banco varchar,
    p_deposito_extraf numeric, p_comision_extraf numeric, p_impuesto_tc numeric)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    v_id := public.v3_sp_insert_pagodetalle(p_numerotransaccion, p_monto, p_nombreportador, p_numeroidentidad, p_telefonoportador,
            p_confirmadopor, p_nombreduenio, p_telefonoduenio, p_codigoemisor, p_cajaid, p_codigocajero, p_num_cuenta, p_codigo_banco);
    UPDATE public.pagodetalle SET deposito_extraf = p_deposito_extraf, comision_extraf = p_comision_extraf, impuesto_tc = p_impuesto_tc
     WHERE id = v_id;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION public.v2_sp_insert_pagodetalle_version_tc4digitos(p_numerotransaccion integer, p_monto numeric, p_nombreportador varchar,
    p_numeroidentidad varchar, p_telefonoportador varchar, p_confirmadopor varchar, p_nombreduenio varchar, p_telefonoduenio varchar,
    p_codigoemisor integer, p_cajaid varchar, p_codigocajero varchar, p_impuesto_t_c numeric, p_ultimos_4_digitos varchar)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO public.pagodetalle(numerotransaccion, monto, nombreportador, numeroidentidad, telefonoportador, confirmadopor,
                                   nombreduenio, telefonoduenio, codigoemisor, cajaid, codigocajero, impuesto_tc, ultimos_4_digitos)
    VALUES (p_numerotransaccion, p_monto, p_nombreportador, p_numeroidentidad, p_telefonoportador, p_confirmadopor,
            p_nombreduenio, p_telefonoduenio, p_codigoemisor, p_cajaid, p_codigocajero, p_impuesto_t_c, left(p_ultimos_4_digitos, 4))
    RETURNING id INTO v_id;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION public.v2_sp_insert_pagodetalle(p_numerotransaccion integer, p_monto numeric, p_nombreportador varchar,
    p_numeroidentidad varchar, p_telefonoportador varchar, p_confirmadopor varchar, p_nombreduenio varchar, p_telefonoduenio varchar,
    p_codigoemisor integer, p_cajaid varchar, p_codigocajero varchar, p_autorizadopor varchar, p_fechacobrocheque date)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO public.pagodetalle(numerotransaccion, monto, nombreportador, numeroidentidad, telefonoportador, confirmadopor,
                                   nombreduenio, telefonoduenio, codigoemisor, cajaid, codigocajero, autorizadopor, fechacobrocheque)
    VALUES (p_numerotransaccion, p_monto, p_nombreportador, p_numeroidentidad, p_telefonoportador, p_confirmadopor,
            p_nombreduenio, p_telefonoduenio, p_codigoemisor, p_cajaid, p_codigocajero, p_autorizadopor, p_fechacobrocheque)
    RETURNING id INTO v_id;
    RETURN v_id;
END $$;

-- Documento pagado por la transaccion: lo registra y lo saca de pendientes
CREATE OR REPLACE FUNCTION public.sp_insert_pagodetalledocumentos(p_numerotransaccion integer, p_numerodocumento varchar, p_sucursal varchar,
    p_tipodocumento varchar, p_fechaposteo date)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO public.pagodetalledocumentos(numerotransaccion, numerodocumento, sucursal, tipodocumento, fechaposteo)
    VALUES (p_numerotransaccion, p_numerodocumento, p_sucursal, p_tipodocumento, p_fechaposteo) RETURNING id INTO v_id;
    IF p_tipodocumento = 'FACT' THEN
        UPDATE public.facturas SET pendiente = false, fechapago = p_fechaposteo WHERE numerofactura = p_numerodocumento AND sucursal = p_sucursal;
    ELSIF p_tipodocumento = 'REC' THEN
        UPDATE public.recibos SET pendiente = false WHERE numerorecibo = p_numerodocumento AND sucursal = p_sucursal;
    ELSIF p_tipodocumento = 'C/D' THEN
        UPDATE public.cambiosdevoluciones SET cdpendiente = false, fechacdliberado = p_fechaposteo WHERE numerodocumento = p_numerodocumento AND sucursal = p_sucursal;
    ELSIF p_tipodocumento = 'N/D' THEN
        UPDATE public.notasdebito SET pendiente = false WHERE numeronota = p_numerodocumento AND sucursal = p_sucursal;
    END IF;
    RETURN v_id;
END $$;

CREATE OR REPLACE FUNCTION public.v3_sp_update_caja_cajero_fact(p_numerofact varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.facturas SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerofactura = p_numerofact;
    UPDATE public.notasdebito SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numeronota = p_numerofact;
    RETURN true;
END $$;

CREATE OR REPLACE FUNCTION public.v2_sp_update_caja_cajero_rec(p_numerofact varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.recibos SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerorecibo = p_numerofact;
    RETURN FOUND;
END $$;

CREATE OR REPLACE FUNCTION public.v2_sp_update_caja_cajero_cd(p_numerocd varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.cambiosdevoluciones SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerodocumento = p_numerocd;
    RETURN FOUND;
END $$;

CREATE OR REPLACE FUNCTION public.ft_actualiza_caja_cajero_nota_credito(p_cajaid varchar, p_cajeroid varchar, p_num_nota varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.notascredito SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numeronota = p_num_nota;
    RETURN FOUND;
END $$;

-- Forma de pago negociada de un recibo de credito a corto plazo
CREATE OR REPLACE FUNCTION public.ft_determinar_forma_pago_recibo_ccp(p_numero_recibo varchar)
RETURNS TABLE(es_ccp boolean, forma_pago integer) LANGUAGE sql STABLE AS $$
    SELECT coalesce(r.es_ccp,false), coalesce(r.forma_pago,0) FROM public.recibos r WHERE r.numerorecibo = p_numero_recibo LIMIT 1
$$;

-- ---------------------------------------------------------------- sorteos y promociones
CREATE OR REPLACE FUNCTION lealtad.sp_devuelve_sorteo_activo_para_sucursal(p_sucursal varchar)
RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT s.sorteoid FROM lealtad.sorteos s
                      WHERE s.activo AND (s.sucursal IS NULL OR s.sucursal = p_sucursal)
                        AND current_date BETWEEN s.fechainicio AND s.fechafin ORDER BY s.sorteoid LIMIT 1), 0)
$$;

CREATE OR REPLACE FUNCTION lealtad.sp_crear_boleto_para_cliente_v2(p_sucursal varchar, p_numero_documento varchar, p_sorteo_id integer, p_cliente_id integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v_id integer;
BEGIN
    INSERT INTO lealtad.boletos(sorteoid, clienteid, numerodocumento, sucursal) VALUES (p_sorteo_id, p_cliente_id, p_numero_documento, p_sucursal)
    RETURNING numeroboleto INTO v_id;
    RETURN v_id;
END $$;

-- El vendedor del ticket de televentas recibe boletos
CREATE OR REPLACE FUNCTION public.ft_proc_devuelve_booleno_vendedor_ticks(p_id_ticker integer, "p_codigoVendedor" varchar)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT coalesce(p_id_ticker, 0) > 0
$$;

CREATE OR REPLACE FUNCTION lealtad.ft_devulve_promocion_banpais_activo(p_numero_factura varchar)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT EXISTS (SELECT 1 FROM lealtad.promociones_banpais p WHERE p.activa AND current_date BETWEEN p.fechainicio AND p.fechafin)
       AND NOT coalesce((SELECT f.descuento_banpais > 0 FROM public.facturas f WHERE f.numerofactura = p_numero_factura LIMIT 1), false)
$$;

CREATE OR REPLACE FUNCTION lealtad.ft_devuelve_promocion_banpais_aplicado(p_numero_factura varchar)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT f.descuento_banpais > 0 FROM public.facturas f WHERE f.numerofactura = p_numero_factura LIMIT 1), false)
$$;

-- Aplica el descuento Banpais activo a la factura; devuelve el nuevo total
CREATE OR REPLACE FUNCTION public.ft_aplicar_descuento_banpais_en_facturas(p_numero_factura varchar)
RETURNS numeric LANGUAGE plpgsql AS $$
DECLARE v_pct numeric; v_total numeric;
BEGIN
    SELECT p.porcentaje INTO v_pct FROM lealtad.promociones_banpais p
     WHERE p.activa AND current_date BETWEEN p.fechainicio AND p.fechafin ORDER BY p.id LIMIT 1;
    IF v_pct IS NULL THEN
        SELECT f.total INTO v_total FROM public.facturas f WHERE f.numerofactura = p_numero_factura;
        RETURN v_total;
    END IF;
    UPDATE public.facturas SET descuento_banpais = round(total * v_pct / 100, 2), total = total - round(total * v_pct / 100, 2)
     WHERE numerofactura = p_numero_factura AND coalesce(descuento_banpais,0) = 0
    RETURNING total INTO v_total;
    IF v_total IS NULL THEN
        SELECT f.total INTO v_total FROM public.facturas f WHERE f.numerofactura = p_numero_factura;
    END IF;
    RETURN v_total;
END $$;

-- Vales de efectivo de caja chica (frmIngresoValeEfectivoCajaChica)
CREATE TABLE IF NOT EXISTS contabilidad.vales_caja_chica (
    numerovale serial PRIMARY KEY, sucursal varchar(5), fecha date DEFAULT current_date, monto numeric(14,2),
    beneficiario varchar(150), concepto varchar(250), codigoempleado varchar(20));

-- Comprobante (deposito o boton de pago) adjunto a una factura: ruta o URL de la imagen
CREATE TABLE IF NOT EXISTS public.facturas_adjuntos_pago (
    id serial PRIMARY KEY, numerofactura varchar(30), sucursal varchar(5), referencia varchar(100), imagen varchar(500),
    revisado boolean DEFAULT false, codigoempleado_revision varchar(20), fecharevision timestamp);

-- Parametros de caja por sucursal
CREATE TABLE IF NOT EXISTS public.parametros_caja (sucursal varchar(5) PRIMARY KEY, validacion_ccp boolean DEFAULT false, dias_credito_ccp integer DEFAULT 30);

-- Credito a corto plazo del cliente experto (mecanico): facturas CCP pendientes y saldo vencido
CREATE OR REPLACE FUNCTION public.ft_valida_saldos_ccp_cliente(p_cliente_id integer, p_sucursal varchar)
RETURNS TABLE(validacion_ccp boolean, hay_facturacion_ccp boolean, tiene_saldo_vencido boolean, monto_vencido numeric)
LANGUAGE sql STABLE AS $$
    WITH p AS (SELECT coalesce((SELECT x.validacion_ccp FROM public.parametros_caja x WHERE x.sucursal = p_sucursal), false) AS validacion,
                      coalesce((SELECT x.dias_credito_ccp FROM public.parametros_caja x WHERE x.sucursal = p_sucursal), 30) AS dias),
         f AS (SELECT f.* FROM public.facturas f WHERE f.es_ccp AND f.pendiente AND NOT coalesce(f.nula,false) AND f.cliente_experto_id = p_cliente_id)
    SELECT p.validacion,
           EXISTS (SELECT 1 FROM f),
           EXISTS (SELECT 1 FROM f WHERE f.fechaemision + p.dias < current_date),
           coalesce((SELECT sum(f.total) FROM f WHERE f.fechaemision + p.dias < current_date), 0)
      FROM p
$$;
