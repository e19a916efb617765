-- Datos de referencia de contabilidad (core2): catalogo de cuentas minimo, departamentos, cuentas
-- que usan las partidas automaticas, tasas de retencion del ISR, sucursal que emite comprobantes y
-- tipos de documento de reembolso.
INSERT INTO contabilidad.cuentas (codigocuenta, nombre, habilitada, departamentalizable) VALUES
    ('1-010101-01', 'CAJA GENERAL', true, false),
    ('1-010102-01', 'BANCOS', true, false),
    ('1-010105-01', 'FONDO DE REEMBOLSOS', true, false),
    ('1-010201-01', 'CLIENTES', true, false),
    ('1-010301-01', 'CUENTAS POR COBRAR A EMPLEADOS', true, false),
    ('2-010101-01', 'PROVEEDORES NACIONALES', true, false),
    ('2-010103-03', 'ISR RETENIDO 1%', true, false),
    ('2-010103-04', 'ISR RETENIDO 12.5%', true, false),
    ('2-010302-01', 'ISV POR PAGAR (CREDITO FISCAL EN COMPRAS)', true, false),
    ('2-010201-01', 'NOTAS DE CREDITO A CLIENTES', true, false),
    ('4-010101-01', 'VENTAS', true, true),
    ('4-010102-01', 'DEVOLUCIONES SOBRE VENTAS', true, true),
    ('5-010101-01', 'COMPRAS GRAVADAS', true, true),
    ('5-010102-01', 'COMPRAS EXENTAS', true, true),
    ('6-010101-01', 'SUELDOS Y SALARIOS', true, true),
    ('6-010102-01', 'SALARIOS ADICIONALES', true, true),
    ('6-010201-01', 'COMISIONES A MECANICOS', true, true),
    ('6-010301-01', 'GASTOS GENERALES', true, true)
ON CONFLICT DO NOTHING;

INSERT INTO contabilidad.departamentos (deptoid, descripcion) VALUES
    (0, 'SIN DEPARTAMENTO'), (1, 'ADMINISTRACION'), (2, 'VENTAS'), (3, 'TALLER')
ON CONFLICT DO NOTHING;

INSERT INTO contabilidad.cuentas_parametros_partida (clave, codigocuenta) VALUES
    ('CAJA', '1-010101-01'),
    ('BANCOS_DEPOSITOS', '1-010102-01'),
    ('CLIENTES', '1-010201-01'),
    ('DEDUCCIONES_EMPLEADOS', '1-010301-01'),
    ('ISV_COMPRAS', '2-010302-01'),
    ('PROVEEDORES_NACIONALES', '2-010101-01'),
    ('ISR_RETENIDO', '2-010103-03'),
    ('ISR_RETENIDO_12', '2-010103-04'),
    ('NOTAS_CREDITO_CLIENTES', '2-010201-01'),
    ('VENTAS', '4-010101-01'),
    ('DEVOLUCIONES_VENTAS', '4-010102-01'),
    ('COMPRAS_GRAVADAS', '5-010101-01'),
    ('COMPRAS_EXENTAS', '5-010102-01'),
    ('SUELDOS', '6-010101-01'),
    ('SUELDOS_ADICIONALES', '6-010102-01'),
    ('COMISIONES_MECANICOS', '6-010201-01'),
    ('GASTOS', '6-010301-01')
ON CONFLICT DO NOTHING;

INSERT INTO public.porcentajes_isr (porcentaje, descripcion, cuentaisr, observaciones) VALUES
    (1.00, 'RETENCION 1% PAGOS A CUENTA', '2-010103-03', 'RETENCION DEL 1% SOBRE COMPRAS DE BIENES Y SERVICIOS (PAGOS A CUENTA)'),
    (12.50, 'RETENCION 12.5% HONORARIOS', '2-010103-04', 'RETENCION DEL 12.5% SOBRE HONORARIOS PROFESIONALES')
ON CONFLICT DO NOTHING;

INSERT INTO public.sucursales_comprobantes_isr (sucursal, puede_postear, sucursal_default) VALUES ('01', true, true)
ON CONFLICT DO NOTHING;

INSERT INTO contabilidad.reembolso_tipos_documentos (tipos_documentos)
SELECT t FROM (VALUES ('FACTURAS'), ('RECIBOS'), ('NOTAS DE DEBITO'), ('OTROS')) v(t)
WHERE NOT EXISTS (SELECT 1 FROM contabilidad.reembolso_tipos_documentos);
