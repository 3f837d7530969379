CREATE TABLE account (UserName varchar(50) PRIMARY KEY, Password varchar(50) NOT NULL);
CREATE TABLE store (Id serial PRIMARY KEY, Name varchar(200), Avatar varchar(500), PhysicAddress varchar(500), MapAddress varchar(500));
CREATE TABLE promotion (Id serial PRIMARY KEY, IdSTORE int NOT NULL REFERENCES store, Description varchar(1000), DateBegin date, DateEnd date, Status boolean);
CREATE TABLE MerchantReward (Id serial PRIMARY KEY, IdSTORE int NOT NULL REFERENCES store, Name varchar(200), Point int NOT NULL);
