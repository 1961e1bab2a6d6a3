-- The office lists that the settings window shows. Loading it again starts them afresh.
DROP TABLE IF EXISTS "Projects", "Items", "ContactTypes";
CREATE TABLE "Projects" ("ProjectID" serial PRIMARY KEY, "ProjectName" text NOT NULL, "QBClass" text);
CREATE TABLE "Items" ("ItemID" serial PRIMARY KEY, "ItemName" text NOT NULL, "QBClass" text);
CREATE TABLE "ContactTypes" ("ContactTypeID" serial PRIMARY KEY, "ContactType" text NOT NULL);
INSERT INTO "Projects" ("ProjectName", "QBClass") VALUES ('City Library', 'Architecture'), ('Harbor Offices', NULL), ('Park Pavilion', 'Landscape'), ('River House', NULL);
INSERT INTO "Items" ("ItemName", "QBClass") VALUES ('Design', 'Architecture'), ('Drafting', NULL), ('Site Visit', NULL);
INSERT INTO "ContactTypes" ("ContactType") VALUES ('Client'), ('Consultant'), ('Contractor'), ('Vendor');
