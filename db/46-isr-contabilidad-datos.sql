-- Datos de referencia de ISR y contabilidad: tipos de partida (los de ajuste salen en la consulta de ajustes).
INSERT INTO contabilidad.tipopartida (tipo_partida, descripcion, ajuste) VALUES
    ('AJU', 'AJUSTES', true),
    ('DIA', 'DIARIO', true),
    ('EGR', 'EGRESOS', false),
    ('ING', 'INGRESOS', false)
ON CONFLICT DO NOTHING;
