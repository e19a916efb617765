-- Reembolsos, auxiliar de compras, cuentas por pagar a proveedores, pagos autorizados y consultas de egresos.

ALTER TABLE contabilidad.partida ADD COLUMN IF NOT EXISTS rango_documentos_contabilizados varchar(200);

CREATE TABLE IF NOT EXISTS planilla.deducciones_tipos (tipodeduccion integer PRIMARY KEY, descripcion varchar(100) NOT NULL);

-- Cuenta contable del fondo de reembolsos (la que se acredita en cada reembolso).
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_cuenta_maestra_reembolso()
RETURNS varchar LANGUAGE sql AS $$
    SELECT codigocuenta FROM contabilidad.cuentas_parametros_partida WHERE clave = 'FONDO_REEMBOLSOS';
$$;

-- Documento de compra de un reembolso.
CREATE OR REPLACE FUNCTION contabilidad.ft_insert_reembolso_detalle(p_codigoproveedor varchar, p_numerodocumento varchar,
    p_tipodocumento varchar, p_montocompra numeric, p_fecha date, p_montoisv numeric, p_reembolsoid integer,
    p_comprobanteid integer, p_es_gasto boolean)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO contabilidad.reembolso_detalle_cheque (reembolsoid, codigoproveedor, numerodocumento, tipodocumento, montocompra,
        montoisv, fecha, comprobanteid, es_gasto)
    VALUES (p_reembolsoid, p_codigoproveedor, p_numerodocumento, p_tipodocumento, p_montocompra, p_montoisv, p_fecha,
        p_comprobanteid, coalesce(p_es_gasto, false))
    RETURNING detalleid;
$$;

-- Anula un reembolso (por su llave, reembolsoid) y su partida.
CREATE OR REPLACE FUNCTION contabilidad.sp_anula_reembolso(p_reembolsoid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE contabilidad.partida SET nula = true
     WHERE numeropartida IN (SELECT numeropartida FROM contabilidad.reembolso_cheque WHERE reembolsoid = p_reembolsoid);
    UPDATE contabilidad.reembolso_cheque SET nulo = true WHERE reembolsoid = p_reembolsoid;
$$;

-- Cuentas por pagar a proveedores: cargos (facturas) y creditos (abonos) por documento.
CREATE TABLE IF NOT EXISTS public.movimientoscxp (
    id serial PRIMARY KEY,
    codigoproveedor varchar(20) NOT NULL,
    sucursal varchar(10),
    numerodocumento varchar(100) NOT NULL,
    numerodocumentoref varchar(50),
    fechaemision date,
    fechavencimiento date,
    fechaultimopago date,
    cargo numeric(18,2) NOT NULL DEFAULT 0,
    credito numeric(18,2) NOT NULL DEFAULT 0,
    tipodocumento varchar(10),
    tipodocumentoref varchar(10),
    numeroorden varchar(30),
    fechapartida date,
    numeropartida integer
);

CREATE OR REPLACE FUNCTION public.sp_insert_movimientoscxp(p_codigoproveedor varchar, p_sucursal varchar, p_numerodocumento varchar,
    p_numerodocumentoref varchar, p_fechaemision date, p_fechavencimiento date, p_fechaultimopago date, p_cargo numeric,
    p_credito numeric, p_tipodocumento varchar, p_tipodocumentoref varchar, p_numeroorden varchar, p_fechapartida date,
    p_numeropartida integer)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO public.movimientoscxp (codigoproveedor, sucursal, numerodocumento, numerodocumentoref, fechaemision, fechavencimiento,
        fechaultimopago, cargo, credito, tipodocumento, tipodocumentoref, numeroorden, fechapartida, numeropartida)
    VALUES (p_codigoproveedor, p_sucursal, p_numerodocumento, p_numerodocumentoref, p_fechaemision, p_fechavencimiento,
        p_fechaultimopago, coalesce(p_cargo, 0), coalesce(p_credito, 0), p_tipodocumento, p_tipodocumentoref, p_numeroorden,
        p_fechapartida, p_numeropartida)
    RETURNING id;
$$;

-- Documentos del proveedor con saldo pendiente (cargos menos los abonos que los refieren).
CREATE OR REPLACE FUNCTION public.sp_devuelve_saldos_cxp(p_codigoproveedor varchar)
RETURNS TABLE (numerodocumento varchar, tipodocumento varchar, saldo numeric) LANGUAGE sql AS $$
    SELECT c.numerodocumento, c.tipodocumento, c.cargo - coalesce((SELECT sum(a.credito) FROM public.movimientoscxp a
            WHERE a.codigoproveedor = c.codigoproveedor AND a.numerodocumentoref = c.numerodocumento), 0)
      FROM public.movimientoscxp c
     WHERE c.codigoproveedor = p_codigoproveedor AND c.cargo > 0
       AND c.cargo > coalesce((SELECT sum(a.credito) FROM public.movimientoscxp a
            WHERE a.codigoproveedor = c.codigoproveedor AND a.numerodocumentoref = c.numerodocumento), 0)
     ORDER BY c.fechaemision, c.numerodocumento;
$$;

-- Quita los abonos que un reembolso (pagado con un cheque) hizo a un proveedor.
CREATE OR REPLACE FUNCTION public.delete_cxp_desde_reembolso(p_reembolsoid integer, p_numerocheque varchar, p_codigoproveedor varchar)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM public.movimientoscxp
     WHERE codigoproveedor = p_codigoproveedor AND tipodocumento = 'REC'
       AND numerodocumento LIKE 'CK-' || coalesce(p_numerocheque, '%') || '-%-R' || p_reembolsoid;
$$;

-- Comprobante de retencion de ISR (1%) creado desde una compra; devuelve su numero.
CREATE OR REPLACE FUNCTION public.sp_insert_comprobante_isr(p_codigoproveedor varchar, p_sucursal varchar, p_monto numeric,
    p_numerodocumento varchar, p_observaciones varchar, p_fecha date, p_montobaseretencion numeric, p_tipodocumento varchar)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO public.comprobante_isr (codigoproveedor, sucursal, monto, numerodocumento, observaciones, fechahoraemision,
        montobaseretencion, tipodocumento, porcentaje)
    VALUES (p_codigoproveedor, p_sucursal, p_monto, p_numerodocumento, p_observaciones, p_fecha, p_montobaseretencion,
        p_tipodocumento, 1)
    RETURNING comprobanteid;
$$;

-- Reparto de las cuentas de un cheque entre proveedores (auxiliar de compras del cheque).
CREATE TABLE IF NOT EXISTS public.b_auxiliar_compras (
    id serial PRIMARY KEY,
    numerotransaccion integer,
    codigoproveedor varchar(20),
    codigocuenta varchar(30),
    fecha date,
    debe numeric(18,2) DEFAULT 0,
    haber numeric(18,2) DEFAULT 0,
    numerocuenta varchar(30),
    codigobanco integer,
    numerodocumento varchar(30)
);

CREATE OR REPLACE FUNCTION public.b_insert_aux_compras(p_numerotransaccion integer, p_codigoproveedor varchar, p_codigocuenta varchar,
    p_fecha date, p_debe numeric, p_haber numeric, p_numerocuenta varchar, p_codigobanco integer, p_numerodocumento varchar)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO public.b_auxiliar_compras (numerotransaccion, codigoproveedor, codigocuenta, fecha, debe, haber, numerocuenta,
        codigobanco, numerodocumento)
    VALUES (p_numerotransaccion, p_codigoproveedor, p_codigocuenta, p_fecha, coalesce(p_debe, 0), coalesce(p_haber, 0),
        p_numerocuenta, p_codigobanco, p_numerodocumento)
    RETURNING id;
$$;

-- Pagos a proveedores autorizados para una fecha, por proveedor, cuenta bancaria de pago y documento.
CREATE TABLE IF NOT EXISTS contabilidad.pagos_autorizados (
    id serial PRIMARY KEY,
    fecha date NOT NULL,
    codigoproveedor varchar(20) NOT NULL,
    numerocuenta varchar(30) NOT NULL,
    codigobanco integer NOT NULL,
    numerodocumento varchar(50) NOT NULL,
    monto numeric(18,2) NOT NULL DEFAULT 0,
    descuento numeric(18,2) NOT NULL DEFAULT 0,
    devoluciones numeric(18,2) NOT NULL DEFAULT 0,
    impuestodescuento numeric(18,2) NOT NULL DEFAULT 0,
    impuestodevoluciones numeric(18,2) NOT NULL DEFAULT 0
);

CREATE OR REPLACE FUNCTION contabilidad.sp_pagos_autorizados_detallepagos(p_fecha date)
RETURNS TABLE (numerocuenta varchar, codigobanco integer, monto numeric, descuento numeric, devoluciones numeric,
    numerodocumento varchar, codigoproveedor varchar, impuestodescuento numeric, impuestodevolucioens numeric, cargodocumento numeric)
LANGUAGE sql AS $$
    SELECT p.numerocuenta, p.codigobanco, p.monto, p.descuento, p.devoluciones, p.numerodocumento, p.codigoproveedor,
           p.impuestodescuento, p.impuestodevoluciones,
           p.monto - p.descuento - p.devoluciones - p.impuestodescuento - p.impuestodevoluciones
      FROM contabilidad.pagos_autorizados p WHERE p.fecha = p_fecha ORDER BY p.codigoproveedor, p.numerodocumento;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_pagos_autorizados_bancos(p_fecha date)
RETURNS TABLE (codigoproveedor varchar, numerocuenta varchar, codigobanco integer, bancodescripcion varchar, totalcheque numeric)
LANGUAGE sql AS $$
    SELECT d.codigoproveedor, d.numerocuenta, d.codigobanco, b.bancodescripcion, sum(d.cargodocumento)
      FROM contabilidad.sp_pagos_autorizados_detallepagos(p_fecha) d LEFT JOIN public.b_banco b ON b.codigobanco = d.codigobanco
     GROUP BY d.codigoproveedor, d.numerocuenta, d.codigobanco, b.bancodescripcion ORDER BY 1, 2;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_pagos_autorizados_proveedor(p_fecha date)
RETURNS TABLE (codigoproveedor varchar, nombre varchar) LANGUAGE sql AS $$
    SELECT DISTINCT p.codigoproveedor, pr.nombre FROM contabilidad.pagos_autorizados p
      JOIN public.proveedores pr ON pr.codigoproveedor = p.codigoproveedor
     WHERE p.fecha = p_fecha ORDER BY 1;
$$;

-- Egresos: gasto (cuentas 5 y 6) de partidas no anuladas pagadas con cheque, una fila por cuenta y cheque.
CREATE OR REPLACE FUNCTION contabilidad.sp_detalle_cuentas_egresos(p_desde date, p_hasta date, p_texto varchar)
RETURNS TABLE (codigocuenta varchar, fecha date, numerocheque varchar, beneficiario varchar, numeropartida integer, debe numeric,
    haber numeric, codigobanco integer, banco varchar) LANGUAGE sql AS $$
    SELECT d.codigocuenta, p.fecha, ch.numerodocumento::varchar, ch.beneficiario, p.numeropartida, sum(d.debe), sum(d.haber),
           ch.codigobanco, ch.numerocuenta
      FROM contabilidad.partida p
      JOIN contabilidad.partidadetalle d ON d.numeropartida = p.numeropartida
      JOIN public.b_cheques ch ON ch.numeropartida = p.numeropartida AND NOT coalesce(ch.nulo, false)
     WHERE p.fecha BETWEEN p_desde AND p_hasta AND NOT coalesce(p.nula, false) AND left(d.codigocuenta, 1) IN ('5', '6')
       AND (coalesce(p_texto, '') = '' OR d.codigocuenta = p_texto)
     GROUP BY d.codigocuenta, p.fecha, ch.numerodocumento, ch.beneficiario, p.numeropartida, ch.codigobanco, ch.numerocuenta
     ORDER BY d.codigocuenta, p.fecha, ch.numerodocumento;
$$;

CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_cuentas_egresos(p_desde date, p_hasta date)
RETURNS TABLE (codigocuenta varchar, descripcion varchar, debe numeric, haber numeric) LANGUAGE sql AS $$
    SELECT e.codigocuenta, c.nombre, sum(e.debe), sum(e.haber)
      FROM contabilidad.sp_detalle_cuentas_egresos(p_desde, p_hasta, '') e
      LEFT JOIN contabilidad.cuentas c ON c.codigocuenta = e.codigocuenta
     GROUP BY e.codigocuenta, c.nombre ORDER BY 1;
$$;

-- Pagos del periodo: cheques y notas de debito con partida (la nota lleva "ND" en el numero y el numero de
-- transaccion bancaria va en "haber"), y los reembolsos del modulo ("REEMBOLSO #<reembolsoid>", es_reembolso).
CREATE OR REPLACE FUNCTION contabilidad.sp_devuelve_cuentas_egresos_modificada(p_desde date, p_hasta date)
RETURNS TABLE (auditada boolean, fecha date, numerocheque varchar, beneficiario varchar, numeropartida integer, debe numeric,
    haber numeric, codigobanco integer, banco varchar, fechapartida date, es_reembolso boolean) LANGUAGE sql AS $$
    SELECT coalesce(p.partidaauditada, false), m.fecha,
           (CASE WHEN m.codigotipodocumento = 4 THEN 'ND-' ELSE '' END || m.numerodocumento)::varchar,
           coalesce(ch.beneficiario, m.descripcion), p.numeropartida, m.monto, m.numerotransaccion::numeric, m.codigobanco,
           m.numerocuenta, p.fecha, false
      FROM public.b_movimientosbancos m
      JOIN contabilidad.partida p ON p.numeropartida = m.numeropartida
      LEFT JOIN public.b_cheques ch ON ch.numerocuenta = m.numerocuenta AND ch.codigobanco = m.codigobanco
           AND ch.numerodocumento::varchar = m.numerodocumento
     WHERE m.codigotipodocumento IN (1, 4) AND m.fecha BETWEEN p_desde AND p_hasta AND NOT coalesce(p.nula, false)
    UNION ALL
    SELECT coalesce(r.auditado, false), r.fecha, ('REEMBOLSO #' || r.reembolsoid)::varchar, r.beneficiario, r.numeropartida,
           r.monto, 0::numeric, NULL::integer, ''::varchar, p.fecha, true
      FROM contabilidad.reembolso_cheque r
      LEFT JOIN contabilidad.partida p ON p.numeropartida = r.numeropartida
     WHERE r.id_reembolso_modulo IS NOT NULL AND NOT coalesce(r.nulo, false) AND r.fecha BETWEEN p_desde AND p_hasta
     ORDER BY 2, 3;
$$;

-- Deducciones posteadas con un cheque (la auditoria del cheque las muestra en su panel): las de su reembolso.
CREATE OR REPLACE FUNCTION planilla.sp_deduccionxcheque(p_numerocuenta varchar, p_codigobanco integer, p_numerodocumento varchar)
RETURNS TABLE(iddeduccion integer, codigoempleado varchar, nombre varchar, montototal numeric, montoxperiodo numeric,
              tipodeduccion varchar, montopagado numeric, fechaotorgado date, saldo numeric, cancelado boolean) AS $$
    SELECT d.iddeduccion, d.codigoempleado, trim(coalesce(e.primernombre, '') || ' ' || coalesce(e.primerapellido, ''))::varchar,
           d.montototal, d.montoxperiodo, coalesce(t.descripcion, d.tipodeduccion::varchar)::varchar,
           d.montototal - coalesce(d.saldo, 0), d.fechaotorgado, d.saldo, d.cancelado
      FROM planilla.deducciones d
      JOIN contabilidad.reembolso_cheque r ON r.reembolsoid = d.reembolsoid
      LEFT JOIN planilla.empleados e ON e.codigoempleado = d.codigoempleado
      LEFT JOIN planilla.deducciones_tipos t ON t.tipodeduccion = d.tipodeduccion
     WHERE trim(r.numerocuentabancaria) = trim(p_numerocuenta) AND r.codigobanco = p_codigobanco
       AND r.numerodocumento = p_numerodocumento AND NOT coalesce(r.nulo, false)
     ORDER BY d.iddeduccion;
$$ LANGUAGE sql STABLE;
