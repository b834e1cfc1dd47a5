IF DB_ID(N'BookStore') IS NULL
    CREATE DATABASE [BookStore];
GO
USE [BookStore];
GO
CREATE TABLE [dbo].[Customer] (
    [ID] INT IDENTITY(1,1) NOT NULL,
    [FirstName] NVARCHAR(100) NOT NULL,
    [LastName] NVARCHAR(100) NOT NULL,
    CONSTRAINT [PK_Customer] PRIMARY KEY ([ID])
);
GO
CREATE TABLE [dbo].[Book] (
    [ID] INT IDENTITY(1,1) NOT NULL,
    [Title] NVARCHAR(100) NOT NULL,
    [Description] NVARCHAR(MAX) NOT NULL,
    [Price] DECIMAL(10,2) NOT NULL,
    [CustomerID] INT NOT NULL,
    CONSTRAINT [PK_Book] PRIMARY KEY ([ID]),
    CONSTRAINT [FK_Book_Customer] FOREIGN KEY ([CustomerID]) REFERENCES [dbo].[Customer] ([ID])
);
GO
