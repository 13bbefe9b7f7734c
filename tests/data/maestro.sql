-- The sample Maestro database: the columns of Tag and Device that the import reads.
-- tests/run.sh puts the CREATE DATABASE statement in front of this script.
CREATE TABLE Device (reference INTEGER NOT NULL PRIMARY KEY, devicename VARCHAR(40), typenumber VARCHAR(10));
CREATE TABLE Tag (panel INTEGER, deviceref INTEGER, group_ INTEGER, zone INTEGER, address INTEGER,
                  description VARCHAR(40), tag VARCHAR(20));
COMMIT;

INSERT INTO Device VALUES (1, 'Panel', 'BX-10');
INSERT INTO Device VALUES (10, 'Network panel', 'BX-10N');
INSERT INTO Device VALUES (100, 'Optical smoke detector', '2251');
INSERT INTO Device VALUES (101, 'Heat detector', '2252');
INSERT INTO Device VALUES (102, 'Manual call point', '2253');
INSERT INTO Device VALUES (103, 'Sounder', '2260');
INSERT INTO Device VALUES (104, 'Unknown device', '');

-- panel, deviceref, group_, zone, address, description, tag
INSERT INTO Tag VALUES (1, 1, 0, 0, 0, 'Main building', 'P1');
INSERT INTO Tag VALUES (2, 10, 0, 0, 0, 'Warehouse', 'P2');
INSERT INTO Tag VALUES (1, 100, 1, 0, 1, 'Corridor', 'D1');
INSERT INTO Tag VALUES (1, 104, 1, 0, 2, 'No type', 'D2');
INSERT INTO Tag VALUES (1, 100, 1, 5, 3, 'Office', 'D3');
INSERT INTO Tag VALUES (1, 101, 2, 5, 1, 'Kitchen', 'D4');
INSERT INTO Tag VALUES (1, 102, 2, 6, 2, '', 'D5');
INSERT INTO Tag VALUES (1, 0, 11, 5, 0, 'Ground floor', 'Z5');
INSERT INTO Tag VALUES (2, 103, 1, 0, 1, 'Hall sounder', 'S1');
INSERT INTO Tag VALUES (2, 100, 1, 7, 2, 'Store', 'D6');
INSERT INTO Tag VALUES (2, 0, 11, 7, 0, 'Storage', 'Z7');
INSERT INTO Tag VALUES (2, 102, 1, 7, 4, 'Back door', '');
COMMIT;
