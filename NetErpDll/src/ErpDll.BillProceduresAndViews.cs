/*
 * Builds the SQL text of the bill settlement procedures and of the views that merge live and
 * history tables, and passes each one to CreateProcedure or ViewCreate. BackEnd picks the dialect.
 * The string "MYSQL" gets MySQL syntax with an exit handler and start transaction, and any other
 * value gets T-SQL with @ parameters, getdate() and dbo.OrderNo. Every procedure strips the time
 * off its date first and runs all its writes in one transaction. StockOperationCancel and the _ALL
 * views read the _DATA views, and CreateView creates the _DATA views before the _ALL ones.
 */
namespace NetErpDll
{
    public partial class ErpDll : iErpDll
    {
        /// <summary>
        /// Builds the procedures of the bill settlement screen: settling bills (OSSETTN), undoing a
        /// settlement (UNDOSETT), making a bill complimentary (BillComplimentary), cancelling it
        /// (BillCancellation) and putting a cancelled bill's stock back (StockOperationCancel). A
        /// bill lives in POS_BILL_TRN on the system date and in POS_BILL_TRN_HIS after it, so each
        /// procedure works on whichever of the pair holds the bill. The dates are taken as days.
        /// On MYSQL the column names are qualified, because a parameter of the same name would
        /// stand for the column there, and OSSETTN reads the settlement rows from the temporary
        /// table tmpsett (columns c1..c9 in POS_TMP_SETT_Type's order).
        /// </summary>
        private void CreateProcedureFunction()
        {
            // Each block sets varQ with "=" before appending, so one procedure's text never runs
            // into the next.
            string varQ;
            // One receipt number (POS_Config.REC_RefNo) covers every row of a settlement. A row
            // of a prepaid card mode (SETT_TYP 'P') also takes its amount off the card's balance
            // and records it as the card's payment for the bill; a row of a guest mode ('A')
            // charges the guest's ledger. The bill is marked 'P' once its settlements (Type 'B',
            // tips are 'T') reach its total, so a bill can be settled in parts.
            if (BackEnd == "MYSQL")
            {
                // Comparing the two branches gives the tmpsett columns: c1 Bill_No, c2 Tender, c3
                // SETT_CODE, c4 CARD_NO, c5 REMARK, c6 TYPE and c8 GuestID; c7 and c9 are not read
                // by this procedure.
                varQ = "create procedure OSSETTN(uid nvarchar(10),GFlag nvarchar(1),room nvarchar(20),Propertyid int,pos int,dt datetime,IPADD nvarchar(20)) \n";
                varQ += " begin \n";
                varQ += "   declare refNo nvarchar(20); \n";
                // The handler rolls back every statement since start transaction and re-raises the
                // error, so the caller sees the failure and no part of the settlement stays.
                varQ += "   declare exit handler for sqlexception begin rollback; resignal; end; \n";
                // date() drops the time, so a dt at 14:30 becomes midnight of that day and
                // compares equal to the day-only DT values below.
                varQ += "   set dt=date(dt); \n";
                varQ += "   start transaction; \n";
                // The receipt number is read once, before any insert, so every row of this call
                // carries the same REF_NO; it is advanced only at the end.
                varQ += "   set refNo=(select c.REC_RefNo from POS_Config c); \n";
                // A tmpsett row becomes a receipt here only if its bill is in the live table for
                // this POS and day; the next insert does the same for history, so a row whose bill
                // is in neither table is not recorded as a receipt.
                varQ += "   insert into POS_REC_TRN(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,GFLAG,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM) select Propertyid,pos,dt,t.c1,t.c3,t.c2,t.c6,t.c8,GFlag,t.c4,now(),uid,IPADD,t.c5,refNo,room from tmpsett t where exists(select 1 from POS_BILL_TRN b where b.POSID=pos and b.DT=dt and b.BILL_NO=t.c1); \n";
                varQ += "   insert into POS_REC_TRN_HIS(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,GFLAG,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM) select Propertyid,pos,dt,t.c1,t.c3,t.c2,t.c6,t.c8,GFlag,t.c4,now(),uid,IPADD,t.c5,refNo,room from tmpsett t where exists(select 1 from POS_BILL_TRN_HIS b where b.POSID=pos and b.DT=dt and b.BILL_NO=t.c1); \n";
                // Card rows use the receipt number as Ref_No and keep the bill number in
                // TRN_REFNO; Guest and Session come from the card master, so a card number missing
                // from it writes no row.
                varQ += "   insert into POS_CARD_TRN(PropertyID,Ref_No,DT,Head,Rec,Pay,Guest,C_NO,Session,SETTID,Remark,IPADD,TRN_REFNO,Time,UID) select Propertyid,refNo,dt,'Bill',0,t.c2,m.Guest,t.c4,m.Session,t.c3,t.c5,IPADD,t.c1,now(),uid from tmpsett t join POS_SETTLEMENT_MST s on s.ID=t.c3 and s.SETT_TYP='P' join POS_CARD_MASTER m on m.Card_No=t.c4; \n";
                // The balance falls by the tender: a card at 1000 paying 250 is left at 750.
                varQ += "   update POS_CARD_MASTER m join tmpsett t on m.Card_No=t.c4 join POS_SETTLEMENT_MST s on s.ID=t.c3 and s.SETT_TYP='P' set m.Balance=m.Balance-t.c2; \n";
                varQ += "   insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Time,UID,Payment_Remark) select Propertyid,t.c1,dt,t.c2,0,'B',t.c8,t.c3,now(),uid,t.c5 from tmpsett t join POS_SETTLEMENT_MST s on s.ID=t.c3 and s.SETT_TYP='A' where t.c8 is not null; \n";
                // Runs after the inserts so this call's receipts count in the sum. With TOTAL 500,
                // a first call paying 300 leaves the bill as it is (300 < 500); a second paying
                // 200 brings the sum to 500 and sets 'P'. A bill with no 'B' receipts gets a null
                // sum and is not marked.
                varQ += "   update POS_BILL_TRN b set b.STS='P' where b.POSID=pos and b.DT=dt and b.BILL_NO in(select t.c1 from tmpsett t) and b.TOTAL<=(select sum(r.Amount) from POS_REC_TRN r where r.POSID=b.POSID and r.DT=b.DT and r.BILL_NO=b.BILL_NO and r.SETT_TYP='B'); \n";
                varQ += "   update POS_BILL_TRN_HIS b set b.STS='P' where b.POSID=pos and b.DT=dt and b.BILL_NO in(select t.c1 from tmpsett t) and b.TOTAL<=(select sum(r.Amount) from POS_REC_TRN_HIS r where r.POSID=b.POSID and r.DT=b.DT and r.BILL_NO=b.BILL_NO and r.SETT_TYP='B'); \n";
                // distinct gives one log row per bill, however many tender rows it had.
                varQ += "   insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) select distinct IPADD,now(),uid,'ADD','Bill Settlement','',t.c1,'S','T' from tmpsett t; \n";
                // OrderNo turns the number read at the start into the next one, inside the same
                // transaction as the rows that used it.
                varQ += "   update POS_Config c set c.REC_RefNo=OrderNo(refNo); \n";
                varQ += "   commit; \n";
                varQ += " end ";
            }
            else
            {
                // On SQL Server the rows arrive as a table-valued parameter of type
                // POS_TMP_SETT_Type, which T-SQL requires to be declared readonly.
                varQ = "create procedure [dbo].[OSSETTN](@uid nvarchar(10),@GFlag nvarchar(1),@room nvarchar(20),@Propertyid int,@pos int,@dt datetime,@IPADD nvarchar(20),@tmpsett POS_TMP_SETT_Type readonly) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as  \n";
                varQ += " declare @refNo nvarchar(20) \n";
                // datediff counts whole days from day 0 and dateadd adds them back to day 0,
                // dropping the time: any moment of a day becomes midnight of that day.
                varQ += " set @dt=dateadd(dd,datediff(dd,0,@dt),0) \n";
                varQ += " begin tran \n";
                varQ += " set @refNo=(select REC_RefNo from POS_Config) \n";
                varQ += " insert into POS_REC_TRN(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,GFLAG,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM) select @Propertyid,@pos,@dt,t.Bill_No,t.SETT_CODE,t.Tender,t.TYPE,t.GuestID,@GFlag,t.CARD_NO,getdate(),@uid,@IPADD,t.REMARK,@refNo,@room from @tmpsett t where exists(select * from POS_BILL_TRN b where b.POSID=@pos and b.DT=@dt and b.BILL_NO=t.Bill_No) \n";
                varQ += " insert into POS_REC_TRN_HIS(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,GFLAG,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM) select @Propertyid,@pos,@dt,t.Bill_No,t.SETT_CODE,t.Tender,t.TYPE,t.GuestID,@GFlag,t.CARD_NO,getdate(),@uid,@IPADD,t.REMARK,@refNo,@room from @tmpsett t where exists(select * from POS_BILL_TRN_HIS b where b.POSID=@pos and b.DT=@dt and b.BILL_NO=t.Bill_No) \n";
                // The comma joins match the MySQL inner joins: one card row per settlement row
                // whose mode is 'P' and whose card is in the card master.
                varQ += " insert into POS_CARD_TRN(PropertyID,Ref_No,DT,Head,Rec,Pay,Guest,C_NO,Session,SETTID,Remark,IPADD,TRN_REFNO,Time,UID) select @Propertyid,@refNo,@dt,'Bill',0,t.Tender,m.Guest,t.CARD_NO,m.Session,t.SETT_CODE,t.REMARK,@IPADD,t.Bill_No,getdate(),@uid from @tmpsett t,POS_SETTLEMENT_MST s,POS_CARD_MASTER m where s.ID=t.SETT_CODE and s.SETT_TYP='P' and m.Card_No=t.CARD_NO \n";
                varQ += " update m set Balance=m.Balance-t.Tender from POS_CARD_MASTER m,@tmpsett t,POS_SETTLEMENT_MST s where m.Card_No=t.CARD_NO and s.ID=t.SETT_CODE and s.SETT_TYP='P' \n";
                varQ += " insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Time,UID,Payment_Remark) select @Propertyid,t.Bill_No,@dt,t.Tender,0,'B',t.GuestID,t.SETT_CODE,getdate(),@uid,t.REMARK from @tmpsett t,POS_SETTLEMENT_MST s where s.ID=t.SETT_CODE and s.SETT_TYP='A' and t.GuestID is not null \n";
                // update b ... from makes the alias the target, the T-SQL form of the qualified
                // multi-table update in the MySQL branch.
                varQ += " update b set STS='P' from POS_BILL_TRN b where b.POSID=@pos and b.DT=@dt and b.BILL_NO in(select Bill_No from @tmpsett) and b.TOTAL<=(select sum(r.Amount) from POS_REC_TRN r where r.POSID=b.POSID and r.DT=b.DT and r.BILL_NO=b.BILL_NO and r.SETT_TYP='B') \n";
                varQ += " update b set STS='P' from POS_BILL_TRN_HIS b where b.POSID=@pos and b.DT=@dt and b.BILL_NO in(select Bill_No from @tmpsett) and b.TOTAL<=(select sum(r.Amount) from POS_REC_TRN_HIS r where r.POSID=b.POSID and r.DT=b.DT and r.BILL_NO=b.BILL_NO and r.SETT_TYP='B') \n";
                varQ += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) select distinct @IPADD,getdate(),@uid,'ADD','Bill Settlement','',Bill_No,'S','T' from @tmpsett \n";
                varQ += " update POS_Config set REC_RefNo=dbo.OrderNo(@refNo) \n";
                varQ += " IF (@@ERROR = 0) \n";
                varQ += "     commit tran \n";
                varQ += " Else \n";
                varQ += "     Rollback tran \n";
            }
            CreateProcedure("OSSETTN", varQ);
            // Takes back every receipt of a settled bill and any guest-ledger charge OSSETTN made
            // for it, and leaves the bill pending ('B') again. The screen gives a prepaid card its
            // balance back itself before it calls this.
            if (BackEnd == "MYSQL")
            {
                // Deletes by POS, day and bill number alone, so tip ('T') receipts go as well as
                // bill ('B') ones.
                varQ = "create procedure UNDOSETT(uid nvarchar(10),BillNo nvarchar(20),propertyid int,POS int,dt datetime) \n";
                varQ += " begin \n";
                varQ += "   declare exit handler for sqlexception begin rollback; resignal; end; \n";
                varQ += "   set dt=date(dt); \n";
                varQ += "   start transaction; \n";
                varQ += "   delete r from POS_REC_TRN r where r.POSID=POS and r.DT=dt and r.BILL_NO=BillNo; \n";
                varQ += "   delete r from POS_REC_TRN_HIS r where r.POSID=POS and r.DT=dt and r.BILL_NO=BillNo; \n";
                // Matches the guest-ledger rows OSSETTN wrote: the bill number as Ref_No, Flag
                // 'B', the same day and property.
                varQ += "   delete v from POS_Buyer_Vendor_Trn v where v.Ref_No=BillNo and v.DT=dt and v.Flag='B' and v.PropertyID=propertyid; \n";
                // Only a paid ('P') bill goes back to 'B'; a cancelled or complimentary bill keeps
                // its status, though its receipts are still deleted.
                varQ += "   update POS_BILL_TRN b set b.STS='B' where b.POSID=POS and b.DT=dt and b.BILL_NO=BillNo and b.STS='P'; \n";
                varQ += "   update POS_BILL_TRN_HIS b set b.STS='B' where b.POSID=POS and b.DT=dt and b.BILL_NO=BillNo and b.STS='P'; \n";
                // The procedure takes no address parameter, so the log row gets an empty IPADD.
                varQ += "   insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',now(),uid,'UNDO','Undo Settlement','',BillNo,'S','T'); \n";
                varQ += "   commit; \n";
                varQ += " end ";
            }
            else
            {
                varQ = "create procedure [dbo].[UNDOSETT](@uid nvarchar(10),@BillNo nvarchar(20),@propertyid int,@POS int,@dt datetime) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as  \n";
                varQ += " set @dt=dateadd(dd,datediff(dd,0,@dt),0) \n";
                varQ += " begin tran \n";
                varQ += " delete from POS_REC_TRN where POSID=@POS and DT=@dt and BILL_NO=@BillNo \n";
                varQ += " delete from POS_REC_TRN_HIS where POSID=@POS and DT=@dt and BILL_NO=@BillNo \n";
                varQ += " delete from POS_Buyer_Vendor_Trn where Ref_No=@BillNo and DT=@dt and Flag='B' and PropertyID=@propertyid \n";
                varQ += " update POS_BILL_TRN set STS='B' where POSID=@POS and DT=@dt and BILL_NO=@BillNo and STS='P' \n";
                varQ += " update POS_BILL_TRN_HIS set STS='B' where POSID=@POS and DT=@dt and BILL_NO=@BillNo and STS='P' \n";
                varQ += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',getdate(),@uid,'UNDO','Undo Settlement','',@BillNo,'S','T') \n";
                varQ += " IF (@@ERROR = 0) \n";
                varQ += "     commit tran \n";
                varQ += " Else \n";
                varQ += "     Rollback tran \n";
            }
            CreateProcedure("UNDOSETT", varQ);
            // A complimentary (NC) bill, its orders and their lines take status 'Q', as the NC
            // reports read them: the orders carry the NC type as Comp_Guest and the reason as
            // their remark, the lines the NC type as COMP_TYPE.
            if (BackEnd == "MYSQL")
            {
                // Besides the existing fields, the bill records the user who made it complimentary
                // in AUID.
                varQ = "create procedure BillComplimentary(IPADD nvarchar(20),uid nvarchar(10),BillNo nvarchar(20),propertyid int,POS int,Remark nvarchar(50),dt datetime,compguest nvarchar(50)) \n";
                varQ += " begin \n";
                varQ += "   declare exit handler for sqlexception begin rollback; resignal; end; \n";
                varQ += "   set dt=date(dt); \n";
                varQ += "   start transaction; \n";
                varQ += "   update POS_BILL_TRN b set b.STS='Q',b.Remark=Remark,b.Reason=Remark,b.AUID=uid where b.POSID=POS and b.DT=dt and b.BILL_NO=BillNo; \n";
                varQ += "   update POS_BILL_TRN_HIS b set b.STS='Q',b.Remark=Remark,b.Reason=Remark,b.AUID=uid where b.POSID=POS and b.DT=dt and b.BILL_NO=BillNo; \n";
                // Lines are reached through their orders, matched on ORDER_NO, POSID and DT, whose
                // Bill_No is this bill; since the filter is on Bill_No and not STS, lines and
                // orders can be updated in either order.
                varQ += "   update POS_ITEM_TRN i join POS_ORDER_TRN o on o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT set i.STS='Q',i.COMP_TYPE=compguest where o.POSID=POS and o.DT=dt and o.Bill_No=BillNo; \n";
                // History lines join only history orders, matching whichever table pair holds the
                // bill.
                varQ += "   update POS_ITEM_TRN_HIS i join POS_ORDER_TRN_HIS o on o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT set i.STS='Q',i.COMP_TYPE=compguest where o.POSID=POS and o.DT=dt and o.Bill_No=BillNo; \n";
                varQ += "   update POS_ORDER_TRN o set o.STS='Q',o.Comp_Guest=compguest,o.Remark=Remark where o.POSID=POS and o.DT=dt and o.Bill_No=BillNo; \n";
                varQ += "   update POS_ORDER_TRN_HIS o set o.STS='Q',o.Comp_Guest=compguest,o.Remark=Remark where o.POSID=POS and o.DT=dt and o.Bill_No=BillNo; \n";
                // Logged as TRN 'NC' with the remark as Reason, so the log shows why the bill was
                // made complimentary.
                varQ += "   insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values(IPADD,now(),uid,'NC','Bill Complimentary',Remark,BillNo,'S','T'); \n";
                varQ += "   commit; \n";
                varQ += " end ";
            }
            else
            {
                varQ = "create procedure [dbo].[BillComplimentary](@IPADD nvarchar(20),@uid nvarchar(10),@BillNo nvarchar(20),@propertyid int,@POS int,@Remark nvarchar(50),@dt datetime,@compguest nvarchar(50)) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as  \n";
                varQ += " set @dt=dateadd(dd,datediff(dd,0,@dt),0) \n";
                varQ += " begin tran \n";
                varQ += " update POS_BILL_TRN set STS='Q',Remark=@Remark,Reason=@Remark,AUID=@uid where POSID=@POS and DT=@dt and BILL_NO=@BillNo \n";
                varQ += " update POS_BILL_TRN_HIS set STS='Q',Remark=@Remark,Reason=@Remark,AUID=@uid where POSID=@POS and DT=@dt and BILL_NO=@BillNo \n";
                varQ += " update i set STS='Q',COMP_TYPE=@compguest from POS_ITEM_TRN i,POS_ORDER_TRN o where o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT and o.POSID=@POS and o.DT=@dt and o.Bill_No=@BillNo \n";
                varQ += " update i set STS='Q',COMP_TYPE=@compguest from POS_ITEM_TRN_HIS i,POS_ORDER_TRN_HIS o where o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT and o.POSID=@POS and o.DT=@dt and o.Bill_No=@BillNo \n";
                varQ += " update POS_ORDER_TRN set STS='Q',Comp_Guest=@compguest,Remark=@Remark where POSID=@POS and DT=@dt and Bill_No=@BillNo \n";
                varQ += " update POS_ORDER_TRN_HIS set STS='Q',Comp_Guest=@compguest,Remark=@Remark where POSID=@POS and DT=@dt and Bill_No=@BillNo \n";
                varQ += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values(@IPADD,getdate(),@uid,'NC','Bill Complimentary',@Remark,@BillNo,'S','T') \n";
                varQ += " IF (@@ERROR = 0) \n";
                varQ += "     commit tran \n";
                varQ += " Else \n";
                varQ += "     Rollback tran \n";
            }
            CreateProcedure("BillComplimentary", varQ);
            // A cancelled bill, its orders and their lines take status 'C', which every sales
            // report leaves out. The bill keeps the reason (the void-bill report reads Remark), who
            // cancelled it (AUID) and when (DV_Time).
            if (BackEnd == "MYSQL")
            {
                // Unlike BillComplimentary, no NC type is written; lines and orders only change
                // status.
                varQ = "create procedure BillCancellation(uid nvarchar(10),BillNo nvarchar(20),propertyid int,POS int,Remark nvarchar(50),dt datetime) \n";
                varQ += " begin \n";
                varQ += "   declare exit handler for sqlexception begin rollback; resignal; end; \n";
                varQ += "   set dt=date(dt); \n";
                varQ += "   start transaction; \n";
                // DV_Time takes the server clock at the call, not dt, so it holds the actual
                // moment of cancellation even for a bill of an earlier day.
                varQ += "   update POS_BILL_TRN b set b.STS='C',b.Remark=Remark,b.Reason=Remark,b.AUID=uid,b.DV_Time=now() where b.POSID=POS and b.DT=dt and b.BILL_NO=BillNo; \n";
                varQ += "   update POS_BILL_TRN_HIS b set b.STS='C',b.Remark=Remark,b.Reason=Remark,b.AUID=uid,b.DV_Time=now() where b.POSID=POS and b.DT=dt and b.BILL_NO=BillNo; \n";
                varQ += "   update POS_ITEM_TRN i join POS_ORDER_TRN o on o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT set i.STS='C' where o.POSID=POS and o.DT=dt and o.Bill_No=BillNo; \n";
                varQ += "   update POS_ITEM_TRN_HIS i join POS_ORDER_TRN_HIS o on o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT set i.STS='C' where o.POSID=POS and o.DT=dt and o.Bill_No=BillNo; \n";
                varQ += "   update POS_ORDER_TRN o set o.STS='C' where o.POSID=POS and o.DT=dt and o.Bill_No=BillNo; \n";
                varQ += "   update POS_ORDER_TRN_HIS o set o.STS='C' where o.POSID=POS and o.DT=dt and o.Bill_No=BillNo; \n";
                // As in UNDOSETT, the log row has an empty IPADD because none is passed in.
                varQ += "   insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',now(),uid,'CANCEL','Bill Cancellation',Remark,BillNo,'S','T'); \n";
                varQ += "   commit; \n";
                varQ += " end ";
            }
            else
            {
                varQ = "create procedure [dbo].[BillCancellation](@uid nvarchar(10),@BillNo nvarchar(20),@propertyid int,@POS int,@Remark nvarchar(50),@dt datetime) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as  \n";
                varQ += " set @dt=dateadd(dd,datediff(dd,0,@dt),0) \n";
                varQ += " begin tran \n";
                varQ += " update POS_BILL_TRN set STS='C',Remark=@Remark,Reason=@Remark,AUID=@uid,DV_Time=getdate() where POSID=@POS and DT=@dt and BILL_NO=@BillNo \n";
                varQ += " update POS_BILL_TRN_HIS set STS='C',Remark=@Remark,Reason=@Remark,AUID=@uid,DV_Time=getdate() where POSID=@POS and DT=@dt and BILL_NO=@BillNo \n";
                varQ += " update i set STS='C' from POS_ITEM_TRN i,POS_ORDER_TRN o where o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT and o.POSID=@POS and o.DT=@dt and o.Bill_No=@BillNo \n";
                varQ += " update i set STS='C' from POS_ITEM_TRN_HIS i,POS_ORDER_TRN_HIS o where o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT and o.POSID=@POS and o.DT=@dt and o.Bill_No=@BillNo \n";
                varQ += " update POS_ORDER_TRN set STS='C' where POSID=@POS and DT=@dt and Bill_No=@BillNo \n";
                varQ += " update POS_ORDER_TRN_HIS set STS='C' where POSID=@POS and DT=@dt and Bill_No=@BillNo \n";
                varQ += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',getdate(),@uid,'CANCEL','Bill Cancellation',@Remark,@BillNo,'S','T') \n";
                varQ += " IF (@@ERROR = 0) \n";
                varQ += "     commit tran \n";
                varQ += " Else \n";
                varQ += "     Rollback tran \n";
            }
            CreateProcedure("BillCancellation", varQ);
            // With stock taken at billing, a cancelled bill's items come back into stock: one
            // receipt row per item under the next POS_Config.Stock_RefNo (Trn_Type 'C', the bill
            // number in the remark), and the item's Qty goes up by as much.
            if (BackEnd == "MYSQL")
            {
                // Reads the _DATA views, so lines in the live and history tables both count, and
                // those views must exist when the procedure is called. Orders are matched by
                // property, day and bill number, not by POS.
                varQ = "create procedure StockOperationCancel(propertyid int,dt datetime,BillNo nvarchar(20),UID nvarchar(10)) \n";
                varQ += " begin \n";
                varQ += "   declare refNo nvarchar(20); \n";
                varQ += "   declare exit handler for sqlexception begin rollback; resignal; end; \n";
                varQ += "   set dt=date(dt); \n";
                varQ += "   start transaction; \n";
                varQ += "   set refNo=(select c.Stock_RefNo from POS_Config c); \n";
                // Lines are grouped by item: an item on two lines with qty 2 and 3 gives one row
                // with Rec 5 and Iss 0. max() on the cost is there because the grouping needs an
                // aggregate for every other selected column.
                varQ += "   insert into POS_STOCK_OPERATION(Ref_No,DT,Property_ID,Trn_Type,Rec,Iss,ItemID,Rate,Remark) select refNo,dt,propertyid,'C',sum(i.ITEM_QTY),0,i.ITEMID,max(m.ITEM_COST),concat('Bill Cancel ',BillNo) from POS_ITEM_TRN_DATA i join POS_ORDER_TRN_DATA o on o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT join POS_ITEM_MST m on m.ID=i.ITEMID where o.PROPERTY_ID=propertyid and o.DT=dt and o.Bill_No=BillNo group by i.ITEMID; \n";
                // The same grouped sum is added to the master. coalesce makes a null Qty count as
                // 0, so null plus 5 gives 5 rather than null.
                varQ += "   update POS_ITEM_MST m join (select i.ITEMID,sum(i.ITEM_QTY) as Qty from POS_ITEM_TRN_DATA i join POS_ORDER_TRN_DATA o on o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT where o.PROPERTY_ID=propertyid and o.DT=dt and o.Bill_No=BillNo group by i.ITEMID) s on s.ITEMID=m.ID set m.Qty=coalesce(m.Qty,0)+s.Qty; \n";
                // The stock number is advanced only after both writes, inside the transaction.
                varQ += "   update POS_Config c set c.Stock_RefNo=OrderNo(refNo); \n";
                varQ += "   commit; \n";
                varQ += " end ";
            }
            else
            {
                varQ = "create procedure [dbo].[StockOperationCancel](@propertyid int,@dt datetime,@BillNo nvarchar(20),@UID nvarchar(10)) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as  \n";
                varQ += " declare @refNo nvarchar(20) \n";
                varQ += " set @dt=dateadd(dd,datediff(dd,0,@dt),0) \n";
                varQ += " begin tran \n";
                varQ += " set @refNo=(select Stock_RefNo from POS_Config) \n";
                // '+' joins the strings where MySQL uses concat(); both give the remark 'Bill
                // Cancel ' followed by the bill number.
                varQ += " insert into POS_STOCK_OPERATION(Ref_No,DT,Property_ID,Trn_Type,Rec,Iss,ItemID,Rate,Remark) select @refNo,@dt,@propertyid,'C',sum(i.ITEM_QTY),0,i.ITEMID,max(m.ITEM_COST),'Bill Cancel '+@BillNo from POS_ITEM_TRN_DATA i,POS_ORDER_TRN_DATA o,POS_ITEM_MST m where o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT and m.ID=i.ITEMID and o.PROPERTY_ID=@propertyid and o.DT=@dt and o.Bill_No=@BillNo group by i.ITEMID \n";
                // isnull plays the part coalesce plays in the MySQL branch, so a null Qty counts
                // as 0.
                varQ += " update m set Qty=isnull(m.Qty,0)+s.Qty from POS_ITEM_MST m,(select i.ITEMID,sum(i.ITEM_QTY) as Qty from POS_ITEM_TRN_DATA i,POS_ORDER_TRN_DATA o where o.ORDER_NO=i.ORDER_NO and o.POSID=i.POSID and o.DT=i.DT and o.PROPERTY_ID=@propertyid and o.DT=@dt and o.Bill_No=@BillNo group by i.ITEMID) s where s.ITEMID=m.ID \n";
                varQ += " update POS_Config set Stock_RefNo=dbo.OrderNo(@refNo) \n";
                varQ += " IF (@@ERROR = 0) \n";
                varQ += "     commit tran \n";
                varQ += " Else \n";
                varQ += "     Rollback tran \n";
            }
            CreateProcedure("StockOperationCancel", varQ);
        }

        // Each _DATA view reads a live table and its history twin, which have the same columns in
        // the same order, as one. The _ALL views give the item and order lines of both under the
        // names the modifier report reads.
        private void CreateView()
        {
            // union all keeps every row without a duplicate check. Because each half uses select
            // *, a column added to one table and not to its _HIS twin breaks the view. MySQL gets
            // create or replace so a rerun redefines the view; the other back end gets plain
            // create view.
            foreach (string table in new[] { "POS_BILL_TRN", "POS_ITEM_TRN", "POS_ORDER_TRN", "POS_REC_TRN", "POS_TAX_TRN", "POS_CARD_MASTER", "POS_CARD_TRN" })
                ViewCreate(table + "_DATA", (BackEnd == "MYSQL" ? "create or replace view " : "create view ") + table + "_DATA as select * from " + table + " union all select * from " + table + "_HIS");
            // Built on POS_ITEM_TRN_DATA, so it must come after the loop. The left join keeps
            // lines whose item has no master row, with a null ITEM_DESC.
            ViewCreate("POS_ITEM_TRN_ALL", (BackEnd == "MYSQL" ? "create or replace view " : "create view ") + "POS_ITEM_TRN_ALL as select i.PROPERTY_ID,i.POSID as POS_CODE,i.DT,i.ORDER_NO,i.S_NO,i.ITEMID as ITEM_CODE,m.ITEM_DESC,i.ITEM_QTY,i.ITEM_RATE,i.ITEM_DISC from POS_ITEM_TRN_DATA i left join POS_ITEM_MST m on m.ID=i.ITEMID");
            // Renames POSID to POS_CODE as POS_ITEM_TRN_ALL does, and passes STS through so
            // cancelled ('C') and complimentary ('Q') orders can be told apart.
            ViewCreate("POS_ORDER_TRN_ALL", (BackEnd == "MYSQL" ? "create or replace view " : "create view ") + "POS_ORDER_TRN_ALL as select PROPERTY_ID,POSID as POS_CODE,DT,ORDER_NO,STS from POS_ORDER_TRN_DATA");
        }
    }
}
