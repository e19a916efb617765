-- Datos de referencia de clientes y cuentas de credito.
INSERT INTO public.tipocontacto (tipocontacto, descripcion) VALUES (1, 'Gerente'), (2, 'Contador'), (3, 'Compras')
ON CONFLICT DO NOTHING;

INSERT INTO public.clientes (codigocliente, primernombre, segundonombre, primerapellido, segundoapellido, direccion, genero, rtn) VALUES
    ('C001', 'Maria', 'Elena', 'Lopez', 'Paz', 'Barrio El Centro', 2, '05011980000011'),
    ('C002', 'Jose', '', 'Martinez', '', 'Colonia Trejo', 1, '05011975000022')
ON CONFLICT DO NOTHING;

INSERT INTO public.clientescredito (cuentacredito, codigocliente, nombre, direccion, codigociudad, limitecredito, codigovendedor, diasplazo)
VALUES ('0100001', 'C001', 'Taller Lopez', 'Barrio El Centro', 1, 50000, 'V01', 30)
ON CONFLICT DO NOTHING;

INSERT INTO public.contactosclientes (cuentacredito, codigocontacto, nombre, apellido, telefono, tipocontacto)
VALUES ('0100001', 1, 'Ana', 'Reyes', '2550-0000', 1)
ON CONFLICT DO NOTHING;

INSERT INTO public.vendedores (codigovendedor, nombre, sucursal, activo) VALUES ('V01', 'Carlos Vendedor', '01', true);

INSERT INTO public.movimientosclientes (numerotransaccion, cuentacredito, sucursal, numerodocumento, fechaemision, cargo, credito, tipodocumento)
VALUES (900001, '0100001', '01', 'F-1001', current_date - 40, 1500, 0, 'FAC'),
       (900002, '0100001', '01', 'R-2001', current_date - 5, 0, 500, 'REC')
ON CONFLICT DO NOTHING;

INSERT INTO public.familias (codigofamilia, descripcion) VALUES ('01', 'Llantas') ON CONFLICT DO NOTHING;
INSERT INTO public.categorias (codigofamilia, codigocategoria, descripcion) VALUES ('01', '01', 'Automovil') ON CONFLICT DO NOTHING;
INSERT INTO public.clases VALUES ('01', '01', '01', 'Radiales') ON CONFLICT DO NOTHING;
INSERT INTO public.subclases VALUES ('01', '01', '01', '01', 'Rin 14') ON CONFLICT DO NOTHING;
INSERT INTO public.productos VALUES ('LL-175-70R14', 'Llanta 175/70 R14', '01', '01', '01', '01') ON CONFLICT DO NOTHING;

INSERT INTO autorizaciones_precio.tipo_precios (tipoprecio, descripcion) VALUES (1, 'Precio Mayorista'), (2, 'Precio Taller')
ON CONFLICT DO NOTHING;
