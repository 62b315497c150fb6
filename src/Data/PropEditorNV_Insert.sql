-- Rows of the in-memory database: the display version of every model and version, the cameras
-- each model and version supports, and the rates each camera records at each resolution.
insert into t_version (id_models, id_version, ver_data) values
    (0, 0, '1.02'),
    (0, 1, '1.03'),
    (0, 2, '1.10'),
    (0, 3, '1.20'),
    (0, 4, '1.21'),
    (0, 5, '1.30'),
    (0, 6, '1.40'),
    (0, 7, '1.50'),
    (0, 8, '1.60'),
    (0, 9, '1.70'),
    (0, 10, '1.80'),
    (0, 11, '1.90'),
    (0, 12, '2.00'),
    (0, 13, '2.10'),
    (0, 14, '2.20'),
    (0, 15, '2.30'),
    (1, 0, '1.02'),
    (1, 1, '1.03'),
    (1, 2, '1.10'),
    (1, 3, '1.20'),
    (1, 4, '1.21'),
    (1, 5, '1.30'),
    (1, 6, '1.40'),
    (1, 7, '1.50'),
    (1, 8, '1.60'),
    (1, 9, '1.70'),
    (1, 10, '1.80'),
    (1, 11, '1.90'),
    (1, 12, '2.00'),
    (1, 13, '2.10'),
    (1, 14, '2.20'),
    (1, 15, '2.30');

-- The same cameras for every model and version
insert into t_models (id_models, id_version, disporder, id_cam_models, model_name, compression, resolution, rate, omni_mic, icon, default_resolution, id_brand, facealm, bestshot)
select v.id_models, v.id_version, c.disporder, c.id_cam_models, c.model_name, c.compression, c.resolution, c.rate, c.omni_mic, c.icon, c.default_resolution, c.id_brand, c.facealm, c.bestshot
from t_version v, (
              select  1 as disporder,    1 as id_cam_models, 'LV-C100' as model_name, 'MJPEG' as compression, '1,2,3' as resolution, 3000 as rate, 0 as omni_mic, 0 as icon, 2 as default_resolution, 111 as id_brand, 0 as facealm, 0 as bestshot
    union all select  2,    2, 'LV-C100', 'H.264', '1,2,3',   3000, 0, 0, 2, 111, 0, 0
    union all select  3,    3, 'LV-C200', 'MJPEG', '2,3,4',   6000, 1, 1, 4, 111, 0, 0
    union all select  4,    4, 'LV-C200', 'H.264', '2,3,4',   6000, 1, 1, 4, 111, 0, 0
    union all select  5,    5, 'LV-M10',  'H.264', '1',        500, 1, 2, 1, 111, 0, 0
    union all select  6,    6, 'LV-F300', 'H.264', '2,3,4',   3000, 0, 1, 5, 111, 0, 0
    union all select  7,    7, 'LV-F310', 'H.264', '2,3',     1500, 0, 0, 3, 111, 0, 0
    union all select  8, 1006, 'LV-F300', 'H.264', '2',        500, 0, 1, 2, 101, 1, 1
    union all select  9, 1007, 'LV-F310', 'H.264', '2',        500, 0, 0, 2, 101, 1, 2
) c;

-- Rates per model, compression and resolution
insert into t_capacity (model_name, compression, resolution, ips1, ips3, ips5, ips10, ips15, ips30, ips60) values
    ('LV-C100', 1, '320x240', 1, 1, 1, 1, 1, 1, 0),
    ('LV-C100', 1, '640x480', 1, 1, 1, 1, 1, 1, 0),
    ('LV-C100', 1, '1280x720', 1, 1, 1, 1, 1, 0, 0),
    ('LV-C200A', 1, '640x480', 1, 1, 1, 1, 1, 1, 1),
    ('LV-C200A', 1, '1280x720', 1, 1, 1, 1, 1, 1, 0),
    ('LV-C200A', 1, '1920x1080', 1, 1, 1, 1, 1, 0, 0),
    ('LV-C100', 2, '320x240', 1, 1, 1, 1, 1, 1, 0),
    ('LV-C100', 2, '640x480', 1, 1, 1, 1, 1, 1, 0),
    ('LV-C100', 2, '1280x720', 1, 1, 1, 1, 1, 0, 0),
    ('LV-C200A', 2, '640x480', 1, 1, 1, 1, 1, 1, 1),
    ('LV-C200A', 2, '1280x720', 1, 1, 1, 1, 1, 1, 0),
    ('LV-C200A', 2, '1920x1080', 1, 1, 1, 1, 1, 0, 0),
    ('LV-M10', 2, '320x240', 1, 1, 1, 0, 0, 0, 0),
    ('LV-F300', 2, '640x480', 1, 1, 1, 1, 1, 1, 0),
    ('LV-F300', 2, '1280x720', 1, 1, 1, 1, 1, 1, 0),
    ('LV-F300', 2, '1920x1080', 1, 1, 1, 1, 1, 0, 0),
    ('LV-F310', 2, '640x480', 1, 1, 1, 1, 1, 0, 0),
    ('LV-F310', 2, '1280x720', 1, 1, 1, 1, 1, 0, 0);
