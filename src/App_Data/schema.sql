create table Users (id integer primary key autoincrement, username text unique, password text);
create table BookStore (id integer primary key autoincrement, bookname text, sortid integer, counts integer, datetime datetime, signer text, sender text, note text, copyright text, uid integer);
create table BookOut (id integer primary key autoincrement, bookid integer, counts integer, datetime datetime, student text, stucla text, signer text, note text, uid integer);
insert into Users (username, password) values ('admin', 'admin');
