CREATE TABLE db1 (amp TEXT, obj TEXT, stt TEXT, LineUD TEXT);
CREATE TABLE info (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE amp (stt TEXT, obj TEXT, amp1 REAL, amp2 REAL, amp3 REAL, amp4 REAL, amp5 REAL, amp6 REAL, amp7 REAL, amp8 REAL, amp9 REAL, amp10 REAL, amp11 REAL, amp12 REAL);
CREATE TABLE avgamp (stt TEXT, obj TEXT, amp1 REAL, amp2 REAL, amp3 REAL, amp4 REAL, amp5 REAL, amp6 REAL, amp7 REAL, amp8 REAL, amp9 REAL, amp10 REAL, amp11 REAL, amp12 REAL);
CREATE TABLE amp2 (stt TEXT, obj TEXT, amp1 REAL, amp2 REAL, amp3 REAL, amp4 REAL, amp5 REAL, amp6 REAL, amp7 REAL, amp8 REAL, amp9 REAL, amp10 REAL, amp11 REAL, amp12 REAL);
CREATE TABLE avgamp2 (stt TEXT, obj TEXT, amp1 REAL, amp2 REAL, amp3 REAL, amp4 REAL, amp5 REAL, amp6 REAL, amp7 REAL, amp8 REAL, amp9 REAL, amp10 REAL, amp11 REAL, amp12 REAL);
