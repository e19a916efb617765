-- Clases comunes (Galnelin.Core): sucursales y ciudades, empleados, cajeros, niveles de autorizacion,
-- proveedores y la fecha de facturacion de cada sucursal.
CREATE SCHEMA IF NOT EXISTS planilla;

CREATE TABLE IF NOT EXISTS public.ciudades (
    codigociudad integer PRIMARY KEY,
    nombre varchar(60) NOT NULL,
    impuesto numeric(6,2) NOT NULL DEFAULT 15
);

CREATE TABLE IF NOT EXISTS public.localidades (
    sucursal char(2) PRIMARY KEY,
    descripcion varchar(80) NOT NULL,
    nombrecorto varchar(30),
    activa boolean NOT NULL DEFAULT true,
    codigociudad integer REFERENCES public.ciudades (codigociudad),
    porcentaje_retencion_isr_proveedores numeric(6,2) NOT NULL DEFAULT 0,
    fechafacturacion date
);

CREATE TABLE IF NOT EXISTS planilla.empleados (
    codigoempleado varchar(10) PRIMARY KEY,
    primernombre varchar(40) NOT NULL DEFAULT '',
    segundonombre varchar(40) NOT NULL DEFAULT '',
    primerapellido varchar(40) NOT NULL DEFAULT '',
    segundoapellido varchar(40) NOT NULL DEFAULT '',
    alias varchar(40),
    direccion varchar(200) NOT NULL DEFAULT '',
    telefono varchar(20) NOT NULL DEFAULT '',
    celular varchar(20) NOT NULL DEFAULT '',
    horaentrada time,
    horasalida time,
    codigojefe varchar(10) NOT NULL DEFAULT '',
    tipopago varchar(10) NOT NULL DEFAULT '',
    tiempopago varchar(10) NOT NULL DEFAULT '',
    inhabilitado boolean NOT NULL DEFAULT false,
    fechaingreso date,
    sucursal char(2),
    codigojornada varchar(10) NOT NULL DEFAULT '',
    diadescanso integer NOT NULL DEFAULT 0,
    puesto varchar(60) NOT NULL DEFAULT '',
    nivelautorizacion integer NOT NULL DEFAULT 0,
    clave varchar(40) NOT NULL DEFAULT '',
    inicioalmuerzo time,
    finalmuerzo time,
    pais varchar(40) NOT NULL DEFAULT '',
    departamento varchar(40) NOT NULL DEFAULT '',
    codigopublico varchar(10) NOT NULL DEFAULT '',
    horasord numeric(6,2) NOT NULL DEFAULT 0,
    horasextord numeric(6,2) NOT NULL DEFAULT 0,
    horaentradasabado time,
    horasalidasabado time,
    horaordsabado numeric(6,2) NOT NULL DEFAULT 0,
    horasextsabado numeric(6,2) NOT NULL DEFAULT 0,
    horainiciobreaksabado time,
    horafinbreaksabado time,
    toleranciaregresoalmuerzotemprano integer NOT NULL DEFAULT 0,
    identidad varchar(20) NOT NULL DEFAULT '',
    fechanacimiento date,
    sexo varchar(1) NOT NULL DEFAULT ''
);

-- Cajeros de cada sucursal; codigoempleado liga el cajero con el empleado que inicia sesion.
CREATE TABLE IF NOT EXISTS public.cajeros (
    codigocajero varchar(10) PRIMARY KEY,
    nombrecajero varchar(80) NOT NULL,
    sucursal char(2) NOT NULL,
    inhabilitado boolean NOT NULL DEFAULT false,
    usuario varchar(40) NOT NULL DEFAULT '',
    clave varchar(40) NOT NULL DEFAULT '',
    codigoempleado varchar(10)
);

-- Niveles de autorizacion de cada empleado (username = codigoempleado) por sucursal, con vigencia opcional.
CREATE TABLE IF NOT EXISTS public.autorizaciones_sistema (
    username varchar(10) NOT NULL,
    nivelautorizacion integer NOT NULL,
    sucursal char(2) NOT NULL,
    fechainicioautorizacion date,
    fechacaducidadautorizacion date,
    PRIMARY KEY (username, nivelautorizacion, sucursal)
);

CREATE TABLE IF NOT EXISTS public.proveedores (
    codigoproveedor varchar(10) PRIMARY KEY,
    nombre varchar(120) NOT NULL,
    rtn varchar(20) NOT NULL DEFAULT '',
    activo boolean NOT NULL DEFAULT true,
    retenerisr boolean NOT NULL DEFAULT false,
    moneda integer NOT NULL DEFAULT 1,
    fechavencimientoretencion date
);

-- Fecha de facturacion vigente de la sucursal; la del servidor si la sucursal no tiene una.
CREATE OR REPLACE FUNCTION public.ft_fecha_facturacion(p_sucursal varchar)
RETURNS date LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT l.fechafacturacion FROM public.localidades l WHERE l.sucursal = p_sucursal), current_date);
$$;

-- Permisos SQL por usuario: 8 posiciones '1'/'0' (SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER, EXECUTE).
CREATE TABLE IF NOT EXISTS public.permisos_usuarios (
    usuario varchar(10) PRIMARY KEY,
    permisos varchar(8) NOT NULL DEFAULT '10000000'
);

-- Talonarios fiscales autorizados (CAI) por sucursal: prefijo del numero, rango autorizado, siguiente numero y fecha limite.
CREATE TABLE IF NOT EXISTS public.talonarios_fiscales (
    id serial PRIMARY KEY,
    sucursal char(2) NOT NULL,
    talonario varchar(60) NOT NULL,
    cai varchar(50) NOT NULL,
    prefijo varchar(20) NOT NULL,
    rango_inicio bigint NOT NULL,
    rango_fin bigint NOT NULL,
    siguiente bigint NOT NULL,
    fecha_limite date NOT NULL,
    activo boolean NOT NULL DEFAULT true
);

-- Siguiente numero fiscal del talonario vigente de la sucursal (lo consume: corre en la transaccion de quien llama).
CREATE OR REPLACE FUNCTION public.ft_generar_correlativo_fiscal(p_sucursal varchar, p_talonario varchar)
RETURNS TABLE (correlativo varchar, cai varchar, fecha_limite date, rango_inicio varchar, rango_fin varchar)
LANGUAGE plpgsql AS $$
DECLARE
    t public.talonarios_fiscales%ROWTYPE;
BEGIN
    SELECT * INTO t FROM public.talonarios_fiscales tf
     WHERE tf.sucursal = p_sucursal AND tf.talonario = p_talonario AND tf.activo
       AND tf.fecha_limite >= current_date AND tf.siguiente <= tf.rango_fin
     ORDER BY tf.id LIMIT 1 FOR UPDATE;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'No hay talonario fiscal % vigente para la sucursal % (vencido o rango agotado)', p_talonario, p_sucursal;
    END IF;
    UPDATE public.talonarios_fiscales SET siguiente = siguiente + 1 WHERE id = t.id;
    RETURN QUERY SELECT (t.prefijo || lpad(t.siguiente::text, 8, '0'))::varchar, t.cai, t.fecha_limite,
                        (t.prefijo || lpad(t.rango_inicio::text, 8, '0'))::varchar,
                        (t.prefijo || lpad(t.rango_fin::text, 8, '0'))::varchar;
END;
$$;
