-- The shop's tables, under the names the model maps to. run.sh makes draroria.db from this file when it is missing.
CREATE TABLE products (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE headphones (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE woofers (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE usbs (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE tablets (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE speakers (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE printers (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE mice (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE lcds (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE Laptops (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE keyboards (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE hardwares (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE blueteeth (Id INTEGER PRIMARY KEY AUTOINCREMENT, catagory TEXT, company TEXT, description TEXT, price REAL, pic TEXT, model TEXT);
CREATE TABLE Carts (Id INTEGER PRIMARY KEY AUTOINCREMENT, price REAL, description TEXT, email TEXT, item TEXT, quantity TEXT);
CREATE TABLE feedbacks (Id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, comment TEXT);
CREATE TABLE userlogins (Id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT, password TEXT, firstname TEXT, lastname TEXT);
CREATE TABLE adminlogins (Id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT, password TEXT);
INSERT INTO adminlogins (username, password) VALUES ('admin@store.example', 'shopadmin');
