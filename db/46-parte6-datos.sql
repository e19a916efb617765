-- Datos de referencia de la parte 6: tipos de partida (los de ajuste salen en la consulta de ajustes).
INSERT INTO contabilidad.tipopartida (tipo_partida, descripcion, ajuste) VALUES
    ('AJU', 'AJUSTES', true),
    ('DIA', 'DIARIO', true),
    ('EGR', 'EGRESOS', false),
    ('ING', 'INGRESOS', false)
ON CONFLICT DO NOTHING;
