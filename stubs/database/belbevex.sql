-- Stand-in for the game server's database: only the two tables BelbeVex edits, with sample rows.
-- Run as root: mariadb < belbevex.sql  (re-runnable; it drops and rebuilds the database)

DROP DATABASE IF EXISTS `belbevex`;
CREATE DATABASE `belbevex` CHARACTER SET utf8mb4;

CREATE USER IF NOT EXISTS 'belbevex'@'localhost' IDENTIFIED BY 'belbevex';
CREATE USER IF NOT EXISTS 'belbevex'@'127.0.0.1' IDENTIFIED BY 'belbevex';
ALTER USER 'belbevex'@'localhost' IDENTIFIED BY 'belbevex';
ALTER USER 'belbevex'@'127.0.0.1' IDENTIFIED BY 'belbevex';
GRANT ALL PRIVILEGES ON `belbevex`.* TO 'belbevex'@'localhost';
GRANT ALL PRIVILEGES ON `belbevex`.* TO 'belbevex'@'127.0.0.1';
FLUSH PRIVILEGES;

USE `belbevex`;

CREATE TABLE `DBStyle`
(
	`StyleID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	`ID` INT NOT NULL,
	`Name` VARCHAR(255),
	`ClassId` INT NOT NULL,
	`SpecKeyName` VARCHAR(100),
	`SpecLevelRequirement` INT NOT NULL
);

-- LastTimeRowUpdated has no member in the program's data class.
CREATE TABLE `DBAbility`
(
	`AbilityID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	`KeyName` VARCHAR(100) NOT NULL,
	`Name` VARCHAR(255),
	`Description` TEXT,
	`IconID` INT NOT NULL DEFAULT 0,
	`Implementation` VARCHAR(255),
	`LastTimeRowUpdated` DATETIME NOT NULL DEFAULT '2024-01-01 00:00:00'
);

-- ClassId: 1 Warrior, 2 Cleric, 3 Mage (4 Rogue and 5 Ranger have no styles).
-- 'Shield' is a spec of both Warrior and Cleric.
INSERT INTO `DBStyle` (`ID`, `Name`, `ClassId`, `SpecKeyName`, `SpecLevelRequirement`) VALUES
	(1, 'Rising Cut', 1, 'Slash', 2),
	(2, 'Cross Slash', 1, 'Slash', 5),
	(3, 'Falling Blade', 1, 'Slash', 8),
	(4, 'Whirling Edge', 1, 'Slash', 12),
	(1, 'Shield Bash', 1, 'Shield', 3),
	(2, 'Bulwark Strike', 1, 'Shield', 7),
	(3, 'Iron Wall', 1, 'Shield', 11),
	(1, 'Guarding Blow', 2, 'Shield', 2),
	(2, 'Sanctified Push', 2, 'Shield', 6),
	(3, 'Holy Rampart', 2, 'Shield', 10),
	(1, 'Pious Smite', 2, 'Mace', 2),
	(2, 'Humble Crush', 2, 'Mace', 5),
	(3, 'Judgement Swing', 2, 'Mace', 9),
	(4, 'Penance Hammer', 2, 'Mace', 14),
	(1, 'Quarter Sweep', 3, 'Staff', 2),
	(2, 'Knotted Jab', 3, 'Staff', 5),
	(3, 'Oaken Spin', 3, 'Staff', 8),
	(4, 'Twin Strike', 3, 'Staff', 12),
	(1, 'Spark Thrust', 3, 'Wand', 3),
	(2, 'Ember Flick', 3, 'Wand', 7),
	(3, 'Static Lash', 3, 'Wand', 11),
	(4, 'Storm Prod', 3, 'Wand', 15);

INSERT INTO `DBAbility` (`KeyName`, `Name`, `Description`, `IconID`, `Implementation`) VALUES
	('BattleCry', 'Battle Cry', 'A shout that raises the strength of nearby allies for a short time.', 1, 'VELTALOR.GS.RealmAbilities.BattleCryAbility'),
	('IronSkin', 'Iron Skin', 'Permanently reduces the damage taken from melee attacks.', 2, 'VELTALOR.GS.RealmAbilities.IronSkinAbility'),
	('SwiftStrike', 'Swift Strike', 'Permanently raises attack speed a little.', 3, 'VELTALOR.GS.RealmAbilities.SwiftStrikeAbility'),
	('QuickCast', 'Quick Cast', 'The next spell is cast instantly and cannot be interrupted.', 4, 'VELTALOR.GS.RealmAbilities.QuickCastAbility'),
	('SecondWind', 'Second Wind', 'Restores a large part of endurance at once.', 1, 'VELTALOR.GS.RealmAbilities.SecondWindAbility');
