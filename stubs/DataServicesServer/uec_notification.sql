-- Stand-in for the external UEC database that ImportUecDatabase reads: the notifications the
-- instruments logged, one row each. .ci/postgres creates it in the stand-in's database; safe to run again.
CREATE TABLE IF NOT EXISTS uec_notification (
    software_instance_id bigint,
    subsystem_id integer NOT NULL,
    device_type_id integer NOT NULL,
    device_instance_id integer NOT NULL,
    error_code_id integer NOT NULL,
    error_dtm timestamptz NOT NULL,
    message text
);
