-- Schema of memdb.db (template AppDB/memdb.db): the run-time tag values and the tags of each screen.
CREATE TABLE RDBTagData (TagID int PRIMARY KEY, TagValue varchar(255));
CREATE TABLE RDBScreenTag (ScrnNo int, TagID int);
