-- Datos de referencia de las clases comunes: la sucursal 01 con su ciudad, la oficina central 00,
-- el empleado 0001 (cajero CAJ01, con todos los niveles de autorizacion) y el 0002 (sin niveles).
INSERT INTO public.ciudades (codigociudad, nombre, impuesto) VALUES
    (1, 'San Pedro Sula', 15),
    (2, 'Tegucigalpa', 15)
ON CONFLICT DO NOTHING;

INSERT INTO public.localidades (sucursal, descripcion, nombrecorto, activa, codigociudad, porcentaje_retencion_isr_proveedores, fechafacturacion) VALUES
    ('00', 'Oficina Central', 'CENTRAL', true, 1, 1, current_date),
    ('01', 'Sucursal Centro', 'CENTRO', true, 1, 1, current_date)
ON CONFLICT DO NOTHING;

INSERT INTO planilla.empleados (codigoempleado, primernombre, segundonombre, primerapellido, segundoapellido, alias,
                                inhabilitado, fechaingreso, sucursal, puesto, clave, codigopublico, horaentrada, horasalida) VALUES
    ('0001', 'Maria', 'Elena', 'Lopez', 'Castro', 'MLOPEZ', false, '2020-01-02', '01', 'Cajera', '1234', '01-01', '08:00', '17:00'),
    ('0002', 'Jose', 'Luis', 'Perez', 'Mejia', 'JPEREZ', false, '2021-03-01', '01', 'Auxiliar', '5678', '01-02', '08:00', '17:00')
ON CONFLICT DO NOTHING;

INSERT INTO public.cajeros (codigocajero, nombrecajero, sucursal, inhabilitado, usuario, clave, codigoempleado) VALUES
    ('CAJ01', 'Maria Lopez', '01', false, 'mlopez', '1234', '0001')
ON CONFLICT DO NOTHING;

-- Niveles usados: 3 vales de caja, 5 fecha de posteo distinta a la de facturacion, 15 gerencia, 16 cheques.
INSERT INTO public.autorizaciones_sistema (username, nivelautorizacion, sucursal, fechainicioautorizacion, fechacaducidadautorizacion) VALUES
    ('0001', 3, '01', NULL, NULL),
    ('0001', 5, '01', NULL, NULL),
    ('0001', 15, '01', NULL, NULL),
    ('0001', 16, '01', NULL, NULL)
ON CONFLICT DO NOTHING;

INSERT INTO public.proveedores (codigoproveedor, nombre, rtn, activo, retenerisr, moneda, fechavencimientoretencion) VALUES
    ('P001', 'Distribuidora del Norte S.A.', '05019001234567', true, true, 1, current_date + 365),
    ('P002', 'Servicios Generales S. de R.L.', '08019007654321', true, false, 1, NULL)
ON CONFLICT DO NOTHING;

INSERT INTO public.permisos_usuarios (usuario, permisos) VALUES
    ('0001', '11111111'),
    ('0002', '10000000')
ON CONFLICT DO NOTHING;

INSERT INTO public.talonarios_fiscales (sucursal, talonario, cai, prefijo, rango_inicio, rango_fin, siguiente, fecha_limite)
SELECT '01', t.talonario, t.cai, t.prefijo, 1, 5000, 1, current_date + 365
  FROM (VALUES ('NOTAS_DE_CREDITO_CAJAS_CLIENTES', '4A7C21-9B3E5F-0D6A8C-1E2F3A-4B5C6D-7E', '000-001-03-'),
               ('PolizaContable_ComprobanteRetencion', '8F2D10-3C4B5A-6E7F80-91A2B3-C4D5E6-F7', '000-001-05-'),
               ('TALONARIO_NOTA_AUDITORIA_GASTO', '1B9E47-2A3C5D-8F6E0A-B1C2D3-E4F5A6-B7', '000-001-06-')) AS t (talonario, cai, prefijo)
 WHERE NOT EXISTS (SELECT 1 FROM public.talonarios_fiscales x WHERE x.sucursal = '01' AND x.talonario = t.talonario);
