-- Schema of the product master pages (PostgreSQL).
create table T_Product_Master (
    Product_ID serial primary key,
    Product varchar(200),
    Product_ParentId int default 0,
    HasChild boolean,
    hasSize boolean,
    Product_Description text,
    Product_Code varchar(50)
);

create table T_Admin_AccessEntity (
    Role_ID int,
    USE_ID int,
    Product_ID int
);

create table T_PM_Features_Master (
    PM_Features_Master_Id serial primary key,
    Features_Text text,
    Features_Image varchar(200),
    Type varchar(50),
    AddDate timestamp default now()
);

create table T_PM_Features (
    PM_Features_Master_Id int,
    Product_ID int,
    IsActive int default 1,
    IsDeleted int default 0
);

create table T_Product_Banner (
    Product_ID int,
    Banner_Image varchar(200),
    Banner_Text text
);

-- Products with their feature links, and every feature master row, linked or not.
create view V_Product_Features as
select * from (T_Product_Master left join T_PM_Features using (Product_ID))
    full join T_PM_Features_Master using (PM_Features_Master_Id);
