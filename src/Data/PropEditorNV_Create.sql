-- Tables of the in-memory database (PropEditorNVMainModel: LoadCamData, GetDispVersion, MakeRateComboData)
create table t_version (
    id_models integer not null,         -- Define.NvRecType
    id_version integer not null,        -- Define.NvRecVersion
    ver_data text not null,             -- display version, e.g. 2.30
    primary key (id_models, id_version)
);

create table t_models (
    id_models integer not null,         -- Define.NvRecType
    id_version integer not null,        -- Define.NvRecVersion
    disporder integer not null,
    id_cam_models integer not null,     -- model ID: one per model and compression
    model_name text not null,
    compression text not null,          -- MJPEG or H.264
    resolution text not null,           -- supported resolution codes, e.g. 1,2,3
    rate integer not null,              -- maximum rate (ips x 100)
    omni_mic integer not null,          -- 1: omnidirectional microphone built in
    icon integer not null,              -- 0: box, 1: dome, 2: camera-shaped microphone
    default_resolution integer not null,
    id_brand integer not null,          -- tens digit 0: not registered outside NA, hundreds digit 0: not registered in NA
    facealm integer not null,           -- 1: the face matching camera of the model
    bestshot integer not null           -- 0: none, 1: best shot with Uni-S, 2: best shot only
);

create table t_capacity (
    model_name text not null,
    compression integer not null,       -- 1: MJPEG, 2: H.264
    resolution text not null,           -- the resolution's word, e.g. 1280x720
    ips1 integer not null,              -- recordable at 1 ips (0: no)
    ips3 integer not null,
    ips5 integer not null,
    ips10 integer not null,
    ips15 integer not null,
    ips30 integer not null,
    ips60 integer not null
);
