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
