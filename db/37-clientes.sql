-- Clientes y cuentas de credito, contactos, vendedores, configuracion de precios por cuenta y saldos.

CREATE TABLE IF NOT EXISTS public.clientes (
    codigocliente varchar(20) PRIMARY KEY,
    primernombre varchar(50) NOT NULL DEFAULT '',
    segundonombre varchar(50) NOT NULL DEFAULT '',
    primerapellido varchar(50) NOT NULL DEFAULT '',
    segundoapellido varchar(50) NOT NULL DEFAULT '',
    direccion varchar(200) NOT NULL DEFAULT '',
    genero integer NOT NULL DEFAULT 1,
    telefono1 varchar(20) NOT NULL DEFAULT '',
    telefono2 varchar(20) NOT NULL DEFAULT '',
    telefono3 varchar(20) NOT NULL DEFAULT '',
    fax varchar(20) NOT NULL DEFAULT '',
    celular varchar(20) NOT NULL DEFAULT '',
    correoelectronico varchar(100) NOT NULL DEFAULT '',
    rtn varchar(20) NOT NULL DEFAULT '',
    fechaingreso date NOT NULL DEFAULT current_date,
    activo boolean NOT NULL DEFAULT true
);

CREATE TABLE IF NOT EXISTS public.clientescredito (
    cuentacredito varchar(20) PRIMARY KEY,
    codigocliente varchar(20) NOT NULL DEFAULT '',
    nombre varchar(150) NOT NULL DEFAULT ''
);
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS direccion varchar(200) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS codigociudad integer NOT NULL DEFAULT 0;
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS telefono1 varchar(20) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS telefono2 varchar(20) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS telefono3 varchar(20) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS fax varchar(20) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS apartadopostal varchar(20) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS rtn varchar(20) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS fechaingreso date NOT NULL DEFAULT current_date;
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS limitecredito numeric(14,2) NOT NULL DEFAULT 0;
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS interescobrar numeric(8,2) NOT NULL DEFAULT 0;
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS codigovendedor varchar(20) NOT NULL DEFAULT '';
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS es_incobrable boolean NOT NULL DEFAULT false;
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS diasplazo integer NOT NULL DEFAULT 0;
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS dias_tiempo_gracia_saldo_vencido integer NOT NULL DEFAULT 0;
ALTER TABLE public.clientescredito ADD COLUMN IF NOT EXISTS activo boolean NOT NULL DEFAULT true;

CREATE TABLE IF NOT EXISTS public.tipocontacto (
    tipocontacto integer PRIMARY KEY,
    descripcion varchar(50) NOT NULL
);

CREATE TABLE IF NOT EXISTS public.contactosclientes (
    cuentacredito varchar(20) NOT NULL,
    codigocontacto integer NOT NULL,
    nombre varchar(60) NOT NULL DEFAULT '',
    apellido varchar(60) NOT NULL DEFAULT '',
    telefono varchar(20) NOT NULL DEFAULT '',
    extension varchar(10) NOT NULL DEFAULT '',
    celular varchar(20) NOT NULL DEFAULT '',
    email varchar(100) NOT NULL DEFAULT '',
    tipocontacto integer NOT NULL DEFAULT 1,
    numeroidentidad varchar(20) NOT NULL DEFAULT '',
    PRIMARY KEY (cuentacredito, codigocontacto)
);

CREATE TABLE IF NOT EXISTS public.vendedores (
    codigovendedor varchar(20) NOT NULL,
    nombre varchar(100) NOT NULL DEFAULT '',
    sucursal varchar(5) NOT NULL,
    activo boolean NOT NULL DEFAULT true
);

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

-- Catalogo de productos por niveles (familia > categoria > clase > subclase > producto).
CREATE TABLE IF NOT EXISTS public.familias (codigofamilia varchar(10) PRIMARY KEY, descripcion varchar(100) NOT NULL);
CREATE TABLE IF NOT EXISTS public.categorias (codigofamilia varchar(10), codigocategoria varchar(10), descripcion varchar(100) NOT NULL,
    PRIMARY KEY (codigofamilia, codigocategoria));
CREATE TABLE IF NOT EXISTS public.clases (codigofamilia varchar(10), codigocategoria varchar(10), codigoclase varchar(10),
    descripcion varchar(100) NOT NULL, PRIMARY KEY (codigofamilia, codigocategoria, codigoclase));
CREATE TABLE IF NOT EXISTS public.subclases (codigofamilia varchar(10), codigocategoria varchar(10), codigoclase varchar(10),
    codigosubclase varchar(10), descripcion varchar(100) NOT NULL, PRIMARY KEY (codigofamilia, codigocategoria, codigoclase, codigosubclase));
CREATE TABLE IF NOT EXISTS public.productos (codigoproducto varchar(20) PRIMARY KEY, descripcion varchar(150) NOT NULL,
    codigofamilia varchar(10), codigocategoria varchar(10), codigoclase varchar(10), codigosubclase varchar(10));

-- Autorizaciones de precio por cuenta de credito, por nivel.
CREATE SCHEMA IF NOT EXISTS autorizaciones_precio;
CREATE TABLE IF NOT EXISTS autorizaciones_precio.tipo_precios (tipoprecio integer PRIMARY KEY, descripcion varchar(50) NOT NULL);
CREATE TABLE IF NOT EXISTS autorizaciones_precio.familia (cuentacredito varchar(20), codigofamilia varchar(10),
    tipoprecio integer NOT NULL DEFAULT 0, descuento numeric(8,2) NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS autorizaciones_precio.categoria (cuentacredito varchar(20), codigofamilia varchar(10), codigocategoria varchar(10),
    tipoprecio integer NOT NULL DEFAULT 0, descuento numeric(8,2) NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS autorizaciones_precio.clase (cuentacredito varchar(20), codigofamilia varchar(10), codigocategoria varchar(10),
    codigoclase varchar(10), tipoprecio integer NOT NULL DEFAULT 0, descuento numeric(8,2) NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS autorizaciones_precio.subclase (cuentacredito varchar(20), codigofamilia varchar(10), codigocategoria varchar(10),
    codigoclase varchar(10), codigosubclase varchar(10), tipoprecio integer NOT NULL DEFAULT 0, descuento numeric(8,2) NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS autorizaciones_precio.producto (cuentacredito varchar(20), codigoproducto varchar(20),
    tipoprecio integer NOT NULL DEFAULT 0, descuento numeric(8,2) NOT NULL DEFAULT 0);

CREATE OR REPLACE FUNCTION public.ft_get_nombres_clientes_activos()
RETURNS TABLE (codigocliente varchar, nombre text) LANGUAGE sql AS $$
    SELECT c.codigocliente, trim(c.primernombre || ' ' || c.primerapellido)
      FROM public.clientes c WHERE c.activo ORDER BY c.codigocliente;
$$;

CREATE OR REPLACE FUNCTION public.ft_get_cuentacredito_by_codigocliente(p_codigocliente varchar)
RETURNS TABLE (cuentacredito varchar, nombre varchar) LANGUAGE sql AS $$
    SELECT c.cuentacredito, c.nombre FROM public.clientescredito c
     WHERE c.codigocliente = p_codigocliente AND c.activo ORDER BY c.cuentacredito;
$$;

CREATE OR REPLACE FUNCTION public.ft_get_clientescredito_ciudad()
RETURNS TABLE (cuentacredito varchar, codigocliente varchar, nombre varchar, direccion varchar, ciudad varchar,
               telefono1 varchar, telefono2 varchar, telefono3 varchar, fax varchar, apartadopostal varchar, rtn varchar,
               fechaingreso timestamp, limitecredito numeric, interescobrar numeric) LANGUAGE sql AS $$
    SELECT c.cuentacredito, c.codigocliente, c.nombre, c.direccion, coalesce(ci.nombre, '')::varchar, c.telefono1, c.telefono2,
           c.telefono3, c.fax, c.apartadopostal, c.rtn, c.fechaingreso::timestamp, c.limitecredito, c.interescobrar
      FROM public.clientescredito c LEFT JOIN public.ciudades ci ON ci.codigociudad = c.codigociudad
     WHERE c.activo ORDER BY c.cuentacredito;
$$;

-- Saldo de una cuenta hasta una fecha (cargos menos creditos de sus movimientos).
CREATE OR REPLACE FUNCTION public.ft_saldo_cuenta_credito(p_cuenta varchar, p_hasta timestamp)
RETURNS numeric LANGUAGE sql AS $$
    SELECT coalesce(sum(m.cargo - m.credito), 0) FROM public.movimientosclientes m
     WHERE m.cuentacredito = p_cuenta AND m.fechaemision < p_hasta;
$$;

-- Resumen de saldos de las cuentas de una ciudad: saldo antes del periodo y al final del periodo.
CREATE OR REPLACE FUNCTION public.sp_devuelve_resumen_estado_cuenta_clientes_credito(p_desde date, p_hasta date, p_codigociudad integer)
RETURNS TABLE (codigocuenta varchar, nombrecliente varchar, incobrable boolean, saldoanterior numeric, saldoactual numeric,
               ciudad varchar, inactivo boolean) LANGUAGE sql AS $$
    SELECT c.cuentacredito, c.nombre, c.es_incobrable, public.ft_saldo_cuenta_credito(c.cuentacredito, p_desde::timestamp),
           public.ft_saldo_cuenta_credito(c.cuentacredito, p_hasta::timestamp + interval '1 day'), coalesce(ci.nombre, '')::varchar, c.activo
      FROM public.clientescredito c LEFT JOIN public.ciudades ci ON ci.codigociudad = c.codigociudad
     WHERE c.codigociudad = p_codigociudad ORDER BY c.cuentacredito;
$$;

-- Movimientos de una cuenta en el periodo, con el saldo acumulado desde el saldo anterior y el numero de
-- transaccion que distingue cada movimiento.
CREATE OR REPLACE FUNCTION public.sp_devuelve_detalle_movimientos_cuenta_clientes_credito(p_cuenta varchar, p_desde date, p_hasta date)
RETURNS TABLE (codigocuenta varchar, numerodocumento varchar, tipodocumento varchar, fechaemision timestamp, cargos numeric,
               creditos numeric, saldo numeric, sucursal varchar, numerotransaccion integer) LANGUAGE sql AS $$
    SELECT m.cuentacredito, m.numerodocumento, m.tipodocumento, m.fechaemision, m.cargo, m.credito,
           public.ft_saldo_cuenta_credito(p_cuenta, p_desde::timestamp)
             + sum(m.cargo - m.credito) OVER (ORDER BY m.fechaemision, m.numerotransaccion),
           m.sucursal, m.numerotransaccion
      FROM public.movimientosclientes m
     WHERE m.cuentacredito = p_cuenta AND m.fechaemision >= p_desde AND m.fechaemision < p_hasta + 1
     ORDER BY m.fechaemision, m.numerotransaccion;
$$;

-- Saldo total por cuenta a una fecha, con la ciudad de la cuenta (reporte de saldos de clientes).
CREATE SCHEMA IF NOT EXISTS funciones;
CREATE OR REPLACE FUNCTION funciones.a_saldo_cliente_cxc_(p_fecha timestamp)
RETURNS TABLE (cuenta varchar, nombrecliente varchar, cargos numeric, creditos numeric, saldo numeric, codigociudad integer)
LANGUAGE sql AS $$
    SELECT c.cuentacredito, c.nombre, coalesce(sum(m.cargo), 0), coalesce(sum(m.credito), 0),
           coalesce(sum(m.cargo - m.credito), 0), c.codigociudad
      FROM public.clientescredito c
      JOIN public.movimientosclientes m ON m.cuentacredito = c.cuentacredito AND m.fechaemision < p_fecha::date + 1
     GROUP BY c.cuentacredito, c.nombre, c.codigociudad
    HAVING sum(m.cargo - m.credito) <> 0
     ORDER BY c.codigociudad, c.cuentacredito;
$$;

-- Detalle de la configuracion de precios de una cuenta en un nivel (0 familia ... 4 producto), filtrado por los
-- codigos del nivel anterior; cada fila trae el tipo de precio y descuento configurados (0 si no hay).
CREATE OR REPLACE FUNCTION autorizaciones_precio.sp_devuelve_detalle_configuracion_precio_cliente_credito(
    p_cuenta varchar, p_nivel integer, p_familia varchar, p_categoria varchar, p_clase varchar, p_subclase varchar, p_producto varchar)
RETURNS TABLE (cuentacredito varchar, tipoprecio integer, descuento numeric, descripcion varchar, codigofamilia varchar,
               codigocategoria varchar, codigoclase varchar, codigosubclase varchar, codigoproducto varchar)
LANGUAGE sql AS $$
    SELECT p_cuenta, coalesce(a.tipoprecio, 0), coalesce(a.descuento, 0), f.descripcion, f.codigofamilia, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar
      FROM public.familias f LEFT JOIN autorizaciones_precio.familia a ON a.cuentacredito = p_cuenta AND a.codigofamilia = f.codigofamilia
     WHERE p_nivel = 0
    UNION ALL
    SELECT p_cuenta, coalesce(a.tipoprecio, 0), coalesce(a.descuento, 0), c.descripcion, c.codigofamilia, c.codigocategoria, NULL, NULL, NULL
      FROM public.categorias c LEFT JOIN autorizaciones_precio.categoria a ON a.cuentacredito = p_cuenta
           AND a.codigofamilia = c.codigofamilia AND a.codigocategoria = c.codigocategoria
     WHERE p_nivel = 1 AND c.codigofamilia = p_familia
    UNION ALL
    SELECT p_cuenta, coalesce(a.tipoprecio, 0), coalesce(a.descuento, 0), c.descripcion, c.codigofamilia, c.codigocategoria, c.codigoclase, NULL, NULL
      FROM public.clases c LEFT JOIN autorizaciones_precio.clase a ON a.cuentacredito = p_cuenta AND a.codigofamilia = c.codigofamilia
           AND a.codigocategoria = c.codigocategoria AND a.codigoclase = c.codigoclase
     WHERE p_nivel = 2 AND c.codigofamilia = p_familia AND c.codigocategoria = p_categoria
    UNION ALL
    SELECT p_cuenta, coalesce(a.tipoprecio, 0), coalesce(a.descuento, 0), s.descripcion, s.codigofamilia, s.codigocategoria, s.codigoclase, s.codigosubclase, NULL
      FROM public.subclases s LEFT JOIN autorizaciones_precio.subclase a ON a.cuentacredito = p_cuenta AND a.codigofamilia = s.codigofamilia
           AND a.codigocategoria = s.codigocategoria AND a.codigoclase = s.codigoclase AND a.codigosubclase = s.codigosubclase
     WHERE p_nivel = 3 AND s.codigofamilia = p_familia AND s.codigocategoria = p_categoria AND s.codigoclase = p_clase
    UNION ALL
    SELECT p_cuenta, coalesce(a.tipoprecio, 0), coalesce(a.descuento, 0), p.descripcion, p.codigofamilia, p.codigocategoria, p.codigoclase, p.codigosubclase, p.codigoproducto
      FROM public.productos p LEFT JOIN autorizaciones_precio.producto a ON a.cuentacredito = p_cuenta AND a.codigoproducto = p.codigoproducto
     WHERE p_nivel = 4 AND p.codigofamilia = p_familia AND p.codigocategoria = p_categoria AND p.codigoclase = p_clase
       AND p.codigosubclase = p_subclase;
$$;
