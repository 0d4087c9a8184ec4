-- RoomBooking schema for MariaDB: the tables and the stored procedures that the DAL names.
-- Procedure parameters share their names with columns, so every column is qualified.

CREATE TABLE RoomType (
  RoomTypeID INT AUTO_INCREMENT PRIMARY KEY,
  RoomTypeName VARCHAR(50),
  RoomTypeDesc VARCHAR(100),
  Active BOOLEAN
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Room (
  RoomID INT AUTO_INCREMENT PRIMARY KEY,
  RoomTypeID INT NOT NULL,
  RoomName VARCHAR(50),
  RoomDesc VARCHAR(100),
  Capacity INT,
  AirConditioned BOOLEAN,
  PhoneExt1 VARCHAR(50),
  PhoneExt2 VARCHAR(50),
  VoipNo VARCHAR(50),
  WebPage VARCHAR(50),
  Directions VARCHAR(500),
  Active BOOLEAN,
  FOREIGN KEY (RoomTypeID) REFERENCES RoomType (RoomTypeID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Booking (
  BookingID INT AUTO_INCREMENT PRIMARY KEY,
  RoomID INT NOT NULL,
  BookDateFrom DATETIME,
  BookDateTo DATETIME,
  BookingNotes VARCHAR(150),
  BookedBy VARCHAR(20),
  Active BOOLEAN,
  FOREIGN KEY (RoomID) REFERENCES Room (RoomID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE RoomAttendee (
  RoomAttendeeID INT AUTO_INCREMENT PRIMARY KEY,
  BookingID INT NOT NULL,
  Title VARCHAR(10),
  FirstName VARCHAR(50),
  LastName VARCHAR(50),
  Email VARCHAR(100),
  Active BOOLEAN,
  FOREIGN KEY (BookingID) REFERENCES Booking (BookingID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER //

CREATE PROCEDURE proc_RoomTypeLoadAll()
BEGIN
  SELECT * FROM RoomType;
END //

CREATE PROCEDURE proc_RoomTypeLoadByPrimaryKey(IN RoomTypeID INT)
BEGIN
  SELECT * FROM RoomType t WHERE t.RoomTypeID = RoomTypeID;
END //

CREATE PROCEDURE proc_RoomTypeInsert(OUT RoomTypeID INT, IN RoomTypeName VARCHAR(50), IN RoomTypeDesc VARCHAR(100), IN Active BOOLEAN)
BEGIN
  INSERT INTO RoomType (RoomTypeName, RoomTypeDesc, Active) VALUES (RoomTypeName, RoomTypeDesc, Active);
  SET RoomTypeID = LAST_INSERT_ID();
END //

CREATE PROCEDURE proc_RoomTypeUpdate(IN RoomTypeID INT, IN RoomTypeName VARCHAR(50), IN RoomTypeDesc VARCHAR(100), IN Active BOOLEAN)
BEGIN
  UPDATE RoomType t SET t.RoomTypeName = RoomTypeName, t.RoomTypeDesc = RoomTypeDesc, t.Active = Active
  WHERE t.RoomTypeID = RoomTypeID;
END //

CREATE PROCEDURE proc_RoomTypeDelete(IN RoomTypeID INT)
BEGIN
  DELETE t FROM RoomType t WHERE t.RoomTypeID = RoomTypeID;
END //

CREATE PROCEDURE proc_RoomLoadAll()
BEGIN
  SELECT * FROM Room;
END //

CREATE PROCEDURE proc_RoomLoadByPrimaryKey(IN RoomID INT)
BEGIN
  SELECT * FROM Room r WHERE r.RoomID = RoomID;
END //

CREATE PROCEDURE proc_RoomInsert(OUT RoomID INT, IN RoomTypeID INT, IN RoomName VARCHAR(50), IN RoomDesc VARCHAR(100),
  IN Capacity INT, IN AirConditioned BOOLEAN, IN PhoneExt1 VARCHAR(50), IN PhoneExt2 VARCHAR(50), IN VoipNo VARCHAR(50),
  IN WebPage VARCHAR(50), IN Directions VARCHAR(500), IN Active BOOLEAN)
BEGIN
  INSERT INTO Room (RoomTypeID, RoomName, RoomDesc, Capacity, AirConditioned, PhoneExt1, PhoneExt2, VoipNo, WebPage, Directions, Active)
  VALUES (RoomTypeID, RoomName, RoomDesc, Capacity, AirConditioned, PhoneExt1, PhoneExt2, VoipNo, WebPage, Directions, Active);
  SET RoomID = LAST_INSERT_ID();
END //

CREATE PROCEDURE proc_RoomUpdate(IN RoomID INT, IN RoomTypeID INT, IN RoomName VARCHAR(50), IN RoomDesc VARCHAR(100),
  IN Capacity INT, IN AirConditioned BOOLEAN, IN PhoneExt1 VARCHAR(50), IN PhoneExt2 VARCHAR(50), IN VoipNo VARCHAR(50),
  IN WebPage VARCHAR(50), IN Directions VARCHAR(500), IN Active BOOLEAN)
BEGIN
  UPDATE Room r SET r.RoomTypeID = RoomTypeID, r.RoomName = RoomName, r.RoomDesc = RoomDesc, r.Capacity = Capacity,
    r.AirConditioned = AirConditioned, r.PhoneExt1 = PhoneExt1, r.PhoneExt2 = PhoneExt2, r.VoipNo = VoipNo,
    r.WebPage = WebPage, r.Directions = Directions, r.Active = Active
  WHERE r.RoomID = RoomID;
END //

CREATE PROCEDURE proc_RoomDelete(IN RoomID INT)
BEGIN
  DELETE r FROM Room r WHERE r.RoomID = RoomID;
END //

CREATE PROCEDURE proc_BookingLoadAll()
BEGIN
  SELECT * FROM Booking;
END //

CREATE PROCEDURE proc_BookingLoadByPrimaryKey(IN BookingID INT)
BEGIN
  SELECT * FROM Booking b WHERE b.BookingID = BookingID;
END //

CREATE PROCEDURE proc_BookingInsert(OUT BookingID INT, IN RoomID INT, IN BookDateFrom DATETIME, IN BookDateTo DATETIME,
  IN BookingNotes VARCHAR(150), IN BookedBy VARCHAR(20), IN Active BOOLEAN)
BEGIN
  INSERT INTO Booking (RoomID, BookDateFrom, BookDateTo, BookingNotes, BookedBy, Active)
  VALUES (RoomID, BookDateFrom, BookDateTo, BookingNotes, BookedBy, Active);
  SET BookingID = LAST_INSERT_ID();
END //

CREATE PROCEDURE proc_BookingUpdate(IN BookingID INT, IN RoomID INT, IN BookDateFrom DATETIME, IN BookDateTo DATETIME,
  IN BookingNotes VARCHAR(150), IN BookedBy VARCHAR(20), IN Active BOOLEAN)
BEGIN
  UPDATE Booking b SET b.RoomID = RoomID, b.BookDateFrom = BookDateFrom, b.BookDateTo = BookDateTo,
    b.BookingNotes = BookingNotes, b.BookedBy = BookedBy, b.Active = Active
  WHERE b.BookingID = BookingID;
END //

CREATE PROCEDURE proc_BookingDelete(IN BookingID INT)
BEGIN
  DELETE b FROM Booking b WHERE b.BookingID = BookingID;
END //

CREATE PROCEDURE proc_RoomAttendeeLoadByPrimaryKey(IN RoomAttendeeID INT)
BEGIN
  SELECT * FROM RoomAttendee a WHERE a.RoomAttendeeID = RoomAttendeeID;
END //

CREATE PROCEDURE proc_RoomAttendeeInsert(OUT RoomAttendeeID INT, IN BookingID INT, IN Title VARCHAR(10),
  IN FirstName VARCHAR(50), IN LastName VARCHAR(50), IN Email VARCHAR(100), IN Active BOOLEAN)
BEGIN
  INSERT INTO RoomAttendee (BookingID, Title, FirstName, LastName, Email, Active)
  VALUES (BookingID, Title, FirstName, LastName, Email, Active);
  SET RoomAttendeeID = LAST_INSERT_ID();
END //

CREATE PROCEDURE proc_RoomAttendeeUpdate(IN RoomAttendeeID INT, IN BookingID INT, IN Title VARCHAR(10),
  IN FirstName VARCHAR(50), IN LastName VARCHAR(50), IN Email VARCHAR(100), IN Active BOOLEAN)
BEGIN
  UPDATE RoomAttendee a SET a.BookingID = BookingID, a.Title = Title, a.FirstName = FirstName,
    a.LastName = LastName, a.Email = Email, a.Active = Active
  WHERE a.RoomAttendeeID = RoomAttendeeID;
END //

CREATE PROCEDURE proc_RoomAttendeeDelete(IN RoomAttendeeID INT)
BEGIN
  DELETE a FROM RoomAttendee a WHERE a.RoomAttendeeID = RoomAttendeeID;
END //

DELIMITER ;
