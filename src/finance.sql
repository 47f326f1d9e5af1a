create table affairs (ID integer primary key, DayTime datetime, CaseCode text, FinanceCode text, FinanceOut decimal not null default 0, FinanceIn decimal not null default 0, FinanceNo text, RecordMan text, Remark text, FinanceType text, InputTime datetime);
create table DirContent (ID integer primary key, CType text, Content text);
create table log (ID integer primary key, Content text);
