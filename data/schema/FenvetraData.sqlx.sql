CREATE TABLE FenvetraData (Item TEXT, Value TEXT);
