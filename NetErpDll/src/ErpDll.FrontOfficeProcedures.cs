
/*
 * Builds the T-SQL text of the front-office stored procedures and passes each one, by name, to
 * CreateProcedure. They cover reservations, check-in and its changes, room moves, sundry charges,
 * receipts and payments, day-end lodging, checkout with folio bill splitting, and the matching
 * cancels and undos. The procedures share running numbers kept in FO_Config and in each
 * transaction head's Current_No; each number is read, used, then advanced through dbo.OrderNo or
 * dbo.OrderNoNew and written back. Charges go to FO_BILL_TRN with tax lines in FO_TRN_TAX, and the
 * checkout and folio procedures recompute them into FO_BILL_MST and FO_BILL_TAX.
 */
namespace NetErpDll
{
    public partial class ErpDll : iErpDll
    {
        /// <summary>
        /// Builds the T-SQL for each front-office stored procedure as one string and hands it to
        /// CreateProcedure under the procedure's name. Every block starts a fresh "create
        /// procedure" text, so the order of the blocks here doesn't matter to the server.
        /// </summary>
        private void createprocedurefo()
        {
            // selectsql holds the text of one procedure at a time. Each block opens with a plain
            // assignment of its create statement, which drops the previous procedure's text, and
            // then appends one statement per line. Almost every piece ends in a newline so the
            // server reads the statements apart. The string goes to CreateProcedure only once the
            // procedure text is complete.
            string selectsql = "";
            selectsql = "";
            // Records a receipt from a company into the company ledger as RecAmount, with
            // PayAmount 0, and logs it.
            selectsql = "create  procedure [dbo].[CompanyReceipt](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " Declare @refNo nvarchar(20) \n";
            selectsql = selectsql + " Declare @tmpguestid nvarchar(20) \n";
            // The ledger insert, the identity read, the log row and the result select all run
            // inside the transaction opened here. The closing test of @@ERROR picks commit or
            // rollback, and the caller has already received the reference from the select by then.
            selectsql = selectsql + " begin tran \n";
            selectsql = selectsql + " declare @dtt datetime \n";
            selectsql = selectsql + " set @dtt=(select getdate()) \n";
            // The company goes into CompID through the @guestphone parameter and the settlement
            // into SETTID. DT takes the caller's @dt while Time takes GETDATE(), so a receipt
            // entered on 6 March for 5 March keeps both dates. PayAmount is 0 and RecAmount is
            // @Amt, so a ledger sum of RecAmount minus PayAmount counts this receipt as plus @Amt.
            selectsql = selectsql + " insert into FO_Company_Ledger(PropertyID,DT,PayAmount,RecAmount,Flag,CompID,SETTID,Time,UID,Remark)values(@propertyid,@dt,0,@Amt,@Flg,@guestphone,@Settid,GETDATE(),@uid,@paymentremark) \n";
            selectsql = selectsql + " declare @id int\n";
            // The ledger row's identity value is its reference. It is written to the operation log
            // and returned as the procedure's result.
            selectsql = selectsql + " SET @id=SCOPE_IDENTITY()\n";
            // The log row's Remark receives the float @Amt and its Ref_No the integer identity, so
            // the server converts both to the log columns' types. IPADD is a single space in every
            // log row these procedures write.
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Company Receipt',@Amt,@id,'Add')\n";
            selectsql = selectsql + " select @id \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            CreateProcedure("CompanyReceipt", selectsql);
            // CompanyReceiptEdit takes the CompanyReceipt parameters plus @refno, the identity
            // value that CompanyReceipt returned. The update below changes date, amount, company,
            // settlement and remark, and leaves PayAmount, Flag and PropertyID at their stored
            // values.
            selectsql = "create  procedure [dbo].[CompanyReceiptEdit](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50),@refno int) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            // As in CompanyReceipt, the update and its log row share one transaction, and the
            // @@ERROR test at the end decides between commit and rollback.
            selectsql = selectsql + " begin tran \n";
            selectsql = selectsql + " declare @dtt datetime \n";
            selectsql = selectsql + " set @dtt=(select getdate()) \n";
            // Edits the ledger row found by its identity reference. The log entry records the new
            // amount as an 'Edit'.
            selectsql = selectsql + " Update FO_Company_Ledger set DT=@dt,RecAmount=@Amt,CompID=@guestphone,SETTID=@Settid,Remark=@paymentremark where Ref_No=@refno \n";
            // The log row carries the new amount and the ledger reference, with type 'Edit' where
            // CompanyReceipt writes 'Add', so both actions on one receipt can be read from the log
            // by reference.
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Company Receipt',@Amt,@refno,'Edit')\n";
            // The reference is returned unchanged, so a caller can read the result of
            // CompanyReceipt and CompanyReceiptEdit the same way.
            selectsql = selectsql + " select @refno \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            CreateProcedure("CompanyReceiptEdit", selectsql);
            // Check-in takes the rooms and extra guests as table-valued parameters. @edit = 'y'
            // rewrites an existing registration; any other value creates a new one.
            selectsql = "create  procedure [dbo].[Checkin](@regno nvarchar(20),@checkintype nvarchar(1),@agent nvarchar(10),@refno nvarchar(20),@remark nvarchar(100),@arrdate datetime,@arrtime datetime,@expdepdate datetime,@expdeptime datetime,@fddisc float,@advamt float,@advsett nvarchar(10),@advremark nvarchar(50),@visitpurpose nvarchar(10),@edit nvarchar(1),@uid nvarchar(10),@dt datetime,@ratetype nvarchar(1),@propertyid int,@tmproom FO_TMP_ROOM_Type readonly,@tmppaxpaxinfo FO_TMP_Extra_Pax_Type readonly,@resno nvarchar(20),@guesttitle nvarchar(20),@guestname nvarchar(50),@addline1 nvarchar(50),@addline2 nvarchar(50),@compid int,@gstno nvarchar(20),@city int,@state int,@country int,@nationality int,@phone nvarchar(12),@email nvarchar(50),@dob nvarchar(20),@dom nvarchar(20),@age nvarchar(20),@sex nvarchar(1),@cnationality nvarchar(50),@arrivedfrom nvarchar(50),@preceedingto nvarchar(50),@stayduration nvarchar(20),@passportno nvarchar(50),@pissueplace nvarchar(50),@pissuedate nvarchar(50),@pexpirydate nvarchar(50),@visatype nvarchar(50),@visaregno nvarchar(50),@visaissueplace nvarchar(50),@visaissdate nvarchar(50),@visaexpdate nvarchar(50),@idtype nvarchar(20),@idno nvarchar(20),@existing nvarchar(1),@oldGuestid nvarchar(20),@folio int ) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            // These locals hold one row at a time from the room, lodging, tax and pax cursors
            // further down. Several are reused between phases: @roomno, @tariff and @taxstru are
            // first filled from @tmproom, then fetched again from FO_Checkin_Detail for the
            // lodging posting, and @roomno once more from the pax table.
            selectsql = selectsql + " declare @recno nvarchar(20)  \n";
            selectsql = selectsql + " declare @guestid nvarchar(12)  \n";
            selectsql = selectsql + " declare @roomno nvarchar(20)  \n";
            selectsql = selectsql + " declare @tariff nvarchar(20)  \n";
            selectsql = selectsql + " declare @sttariff nvarchar(20)  \n";
            selectsql = selectsql + " declare @taxstru nvarchar(20)  \n";
            selectsql = selectsql + " declare @mealplan nvarchar(20)  \n";
            selectsql = selectsql + " declare @adult nvarchar(20)  \n";
            selectsql = selectsql + " declare @minor nvarchar(20)  \n";
            selectsql = selectsql + " declare @extrabed nvarchar(20)  \n";
            selectsql = selectsql + " declare @lddisc nvarchar(20)  \n";
            selectsql = selectsql + " declare @relation nvarchar(40)  \n";
            selectsql = selectsql + " declare @sn int  \n";
            selectsql = selectsql + " declare @applylodging nvarchar(1)  \n";
            selectsql = selectsql + " declare @disc float \n";
            selectsql = selectsql + " declare @taxcode nvarchar(10) \n";
            selectsql = selectsql + " declare @taxtype int \n";
            selectsql = selectsql + " declare @taxper float \n";
            selectsql = selectsql + " declare @tax1 money \n";
            selectsql = selectsql + " declare @tax2 money \n";
            selectsql = selectsql + " declare @tax3 money \n";
            selectsql = selectsql + " declare @tax4 money \n";
            selectsql = selectsql + " declare @tax money \n";
            selectsql = selectsql + " declare @amt money \n";
            selectsql = selectsql + " declare @tottaxable money \n";
            selectsql = selectsql + " declare @tottax money \n";
            selectsql = selectsql + " declare @dtt datetime \n";
            selectsql = selectsql + " declare @head nvarchar(12) \n";
            // SET XACT_ABORT ON makes a run-time error in any statement roll back the whole
            // transaction and end the batch. A failed check-in therefore leaves behind no partial
            // header, room rows, guest records, advance receipt or counter change.
            selectsql = selectsql + " set xact_abort on \n";
            selectsql = selectsql + " begin tran \n";
            selectsql = selectsql + "   begin \n";
            // With @edit = 'y' the number passed in is kept; the self-assignment only gives the if
            // a statement to run. Any other @edit value, including 'n', empty or null, takes the
            // next number from FO_Config.
            selectsql = selectsql + "       if @edit='y' \n";
            selectsql = selectsql + "           set @regno=@regno \n";
            selectsql = selectsql + "       else \n";
            // A new check-in takes the next registration number from FO_Config. An edit keeps the
            // number it was given, so the rows deleted below are replaced under the same number.
            selectsql = selectsql + "           set @regno=(Select Reg_No from FO_Config) \n";
            // When the check-in comes from a reservation, the reservation is marked 'A' and its
            // advance receipts are linked to this registration.
            selectsql = selectsql + "       if @resno <>'' \n";
            selectsql = selectsql + "       Begin \n";
            // Both updates match on Res_No within the property. A reservation number that matches
            // nothing changes no rows and check-in carries on. An empty @resno skips the block
            // entirely, so a walk-in check-in leaves reservations and their receipts alone.
            selectsql = selectsql + "           Update FO_Reservation set GR_No=@regno,Status='A' where Res_No=@resno and Property_id=@propertyid \n";
            selectsql = selectsql + "           Update FO_Rec_Trn set GR_No=@regno where Res_No=@resno and Property_id=@propertyid \n";
            selectsql = selectsql + "       End \n";
            // The edit cleanup runs after the reservation link and before the header insert, so
            // the rebuilt header, room and pax rows never sit beside the old ones under the same
            // registration number.
            selectsql = selectsql + "       if @edit='y' \n";
            selectsql = selectsql + "       Begin \n";
            // On edit, the header, room and pax rows for this registration are removed first so
            // the inserts that follow rebuild them without duplicates.
            selectsql = selectsql + "           Delete from FO_Checkin where GR_No=@regno \n";
            selectsql = selectsql + "           Delete from FO_Checkin_Detail where GR_No=@regno \n";
            selectsql = selectsql + "           Delete from FO_Checkin_PAX_Detail where GR_No=@regno \n";
            // Lodging auto-posted earlier for this registration is cancelled, not deleted, by
            // matching remark 'Auto' and the Lodging head's code. The lodging block below then
            // posts fresh 'Auto' rows from the new room details when Apply_Lodging is '1'. Charges
            // whose remark isn't 'Auto', such as 'Day End' rows, stay live.
            selectsql = selectsql + "           Update FO_BILL_TRN set Status='C' where Reg_No=@regno and Remark='Auto' and Property_ID=@propertyid and TRN_Type=(Select Code from FO_Transaction_Head_Mst where Head='Lodging') \n";
            selectsql = selectsql + "       End \n";
            // The header starts with status 'I', an empty bill number and the folio chosen at
            // check-in; Checkout later sets Bill_No and status 'O'. The booking number column
            // takes @refno, while @resno serves only for the reservation link above.
            selectsql = selectsql + "       insert Fo_Checkin(GR_NO,BILL_NO,ARRIVAL_DATE,ARRIVAL_TIME,C_TYPE,UID,BOOKING_NO,RATE_TYPE,FD_DISC,Visit_purpose,Remark,Status,Exp_Dep,Exp_Time,DT,Property_ID,AgentID,Folio) values(@regno,'',@arrdate,@arrtime,@checkintype,@uid,@refno,@ratetype,@fddisc,@visitpurpose,@remark,'I',@expdepdate,@expdeptime,@dt,@propertyid,@agent,@folio) \n";
            // Apply_Lodging is read once, before any room is written, and decides whether the
            // arrival-day lodging block further down runs at all.
            selectsql = selectsql + "       set @applylodging=(select Apply_Lodging from FO_Config where Property_ID=@propertyid) \n";
            // An advance of zero writes no receipt and leaves the receipt counter untouched.
            selectsql = selectsql + "       if @advamt<>0 and @edit<>'y' \n";
            selectsql = selectsql + "       begin \n";
            // Rec_No is read, used as the receipt reference, then advanced with dbo.OrderNo and
            // stored back, so the next receipt gets the following number.
            selectsql = selectsql + "           set @recno=(Select Rec_No from FO_Config) \n";
            // The advance receipt gets type 'R', status 'P', an empty bill number, the settlement
            // in @advsett as pay mode and the date @DT. Checkout later stamps it with the bill
            // number, since it updates every FO_REC_TRN row whose GR_NO is the registration.
            selectsql = selectsql + "           insert Fo_Rec_Trn(REF_NO,TRN_TYPE,Amount,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID) values(@recno,'R',@advamt,@advsett,@regno,'',@advremark,@uid,'P',@DT,@propertyid) \n";
            selectsql = selectsql + "           set @recno = (select dbo.OrderNo(@recno)); \n";
            selectsql = selectsql + "           update FO_Config set Rec_No=@recno; \n";
            selectsql = selectsql + "       end \n";
            // The company's GST number is overwritten only when both a GST number and a non-zero
            // company ID are supplied.
            selectsql = selectsql + "       if @gstno <>''\n";
            selectsql = selectsql + "           if @compid <>0\n";
            selectsql = selectsql + "               Update FO_Company_Master set GST_No=@gstno where ID=@compid \n";
            selectsql = selectsql + "       set @sn=1 \n";
            // Only the room, meal plan, adult and child counts, tariff and tax structure come from
            // @tmproom. Discount, company, dates and guest details are the same for every room and
            // come from the scalar parameters. An empty @tmproom writes no room rows and no guest
            // rows.
            selectsql = selectsql + "       declare adroom cursor for (select Room_No,mealplan,adult,child,tariff,taxstru from  @tmproom)   \n";
            selectsql = selectsql + "       open adroom \n";
            // The fetch before the loop and the fetch at the end of its body follow the usual
            // cursor pattern: @@fetch_status stays 0 while a row was read, and the loop ends at
            // the first fetch past the last row.
            selectsql = selectsql + "       fetch next from adroom into @roomno,@mealplan,@adult,@minor,@tariff,@taxstru \n";
            selectsql = selectsql + "       while @@fetch_status =0 \n";
            selectsql = selectsql + "       begin \n";
            selectsql = selectsql + "           if @existing ='y' \n";
            selectsql = selectsql + "           begin \n";
            // An existing guest is updated once per room and the same guest ID is written on every
            // room row.
            selectsql = selectsql + "               set @guestid=@oldguestid \n";
            selectsql = selectsql + "               update Pos_guest set GuestName=@guestname,Phone=@phone,email=@email,Address_Line1=@addline1,Address_Line2=@addline2,City=@city,State=@state,Country=@country,nationality=@nationality,company=@compid,age=@age,sex=@sex,Title=@guesttitle,ID_Type=@idtype,ID_No=@idno,Last_Visit=@dt,GSTIN_NO=@gstno where ID=@guestid  \n";
            selectsql = selectsql + "           end \n";
            selectsql = selectsql + "           else \n";
            selectsql = selectsql + "           begin \n";
            // Only a new guest gets a guest record per room. The first room keeps the name as
            // given; later rooms append sn-1, so a guest "X" over three rooms becomes "X", "X1"
            // and "X2".
            selectsql = selectsql + "               if @Sn=1 \n";
            selectsql = selectsql + "                   insert into POS_Guest(PropertyID,GuestName,Phone,email,Address_Line1,Address_Line2,City,State,Country,nationality,company,age,sex,Flag,Status,Title,G_Date,Last_Visit,ID_Type,ID_No,GSTIN_NO) values(@propertyid,@guestname,@phone,@email,@addline1,@addline2,@city,@state,@country,@nationality,@compid,@age,@sex,'F','A',@guesttitle,@dt,@dt,@idtype,@idno,@gstno) \n";
            selectsql = selectsql + "               else \n";
            selectsql = selectsql + "                   insert into POS_Guest(PropertyID,GuestName,Phone,email,Address_Line1,Address_Line2,City,State,Country,nationality,company,age,sex,Flag,Status,Title,G_Date,Last_Visit,ID_Type,ID_No,GSTIN_NO) values(@propertyid,@guestname + cast((@sn-1) as varchar),@phone,@email,@addline1,@addline2,@city,@state,@country,@nationality,@compid,@age,@sex,'F','A',@guesttitle,@dt,@dt,@idtype,@idno,@gstno) \n";
            // SCOPE_IDENTITY returns the ID of the guest row inserted just above in this scope.
            // That ID is what the detail row stores as GuestID.
            selectsql = selectsql + "               set @guestid=(select scope_identity())\n";
            selectsql = selectsql + "           end \n";
            // Each detail row takes status 'I', the header's arrival date and time and the
            // expected departure. Disc holds @fddisc and CompID the registration's company for
            // every room, so all rooms of one check-in share them until CheckinModify changes a
            // single room.
            selectsql = selectsql + "           insert into FO_Checkin_Detail(GR_No,DT,Room_No,Meal_Plan,Adult,minor,Tariff,ST_Tariff,Extra_Bed,Tax_Stru,Disc,GuestID,CompID,Property_ID,SN,Status,Arr_Date,Arr_Time,Exp_Date) values(@regno,@DT,@roomno,@mealplan,@adult,@minor,@tariff,@sttariff,@extrabed,@taxstru,@fddisc,@guestid,@compid,@propertyid,@sn,'I',@arrdate,@arrtime,@expdepdate) \n";
            // One log row is written per room, with the room number as remark and the registration
            // number as reference, so a three-room check-in leaves three 'Checkin' entries.
            selectsql = selectsql + "           Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkin',@roomno ,@regno,'Add')\n";
            // Each room in the check-in is set to 'O' in the room master as soon as its detail row
            // is written.
            selectsql = selectsql + "           update FO_Room_Mst Set Room_Status='O' where RoomNo=@roomno and Property_ID=@propertyid \n";
            // @sn grows by one per room, so rooms are numbered 1, 2, 3 in the order the table
            // parameter yields them, and a new guest's name suffix follows the same count.
            selectsql = selectsql + "           set @sn=@sn+1 \n";
            selectsql = selectsql + "           fetch next from adroom into @roomno,@mealplan,@adult,@minor,@tariff,@taxstru  \n";
            selectsql = selectsql + "       end \n";
            selectsql = selectsql + "       close adroom \n";
            selectsql = selectsql + "       deallocate adroom \n";
            // Lodging for the arrival day is posted at check-in only when FO_Config.Apply_Lodging
            // is '1'. Otherwise the first lodging charge comes from NextDateSave.
            selectsql = selectsql + "       if @applylodging='1' \n";
            selectsql = selectsql + "       Begin \n";
            selectsql = selectsql + "       Begin \n";
            // #temp collects the tax lines of one room's lodging charge. It is emptied at the
            // start of each room's posting and, as a local temporary table, is dropped when the
            // procedure ends.
            selectsql = selectsql + "           Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            // The cursor reads back the detail rows inserted above, limited to this registration,
            // property and status 'I', and takes each room's stored tariff, tax structure and
            // discount from them.
            selectsql = selectsql + "           declare checkind cursor for(Select Room_No,Tariff,Extra_Bed,Tax_Stru,Disc,GR_No from Fo_Checkin_Detail where Status='I' and GR_No=@regno and Property_Id=@propertyid)  \n";
            selectsql = selectsql + "           Open checkind \n";
            selectsql = selectsql + "           fetch next from checkind into @roomno,@tariff,@extrabed,@taxstru,@disc,@RegNo \n";
            selectsql = selectsql + "           while @@fetch_status =0 \n";
            selectsql = selectsql + "           begin \n";
            // The four buckets restart at zero for each room, so one room's taxes never carry into
            // the next room's bill row.
            selectsql = selectsql + "               set @tax1=0 \n";
            selectsql = selectsql + "               set @tax2 =0 \n";
            selectsql = selectsql + "               set @tax3=0 \n";
            selectsql = selectsql + "               set @tax4=0 \n";
            // The Lodging head is looked up per room. Its Code becomes the TRN_Type of the posted
            // charge and is the key for reading and writing the head's Current_No.
            selectsql = selectsql + "               set @head=(Select Code from FO_Transaction_Head_Mst where Head='Lodging') \n";
            // Without a transaction head named 'Lodging', no charge is posted for the room.
            selectsql = selectsql + "               if @head<>'' \n";
            selectsql = selectsql + "               Begin \n";
            // @tmptax lists the tax code IDs of the room's tax structure and is passed to
            // dbo.dblTax_Calculation together with the structure, the tariff and the discount
            // amount. A DECLARE inside a T-SQL loop does not start a fresh empty table on each
            // pass, which is why the table is emptied straight after the declaration.
            selectsql = selectsql + "                   declare @tmptax POS_TMP_TAX_TYPE \n";
            selectsql = selectsql + "                   delete from @tmptax \n";
            // #temp is emptied before each room's calculation, so the summary later written to
            // FO_TRN_TAX covers only this room's charge.
            selectsql = selectsql + "                   Delete from #temp \n";
            // The tax codes of the room's structure are copied one by one from POS_TAXSTRUTRN. The
            // cursor is closed and deallocated before the next room declares one of the same name,
            // which the server would otherwise reject.
            selectsql = selectsql + "                   declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "                   open taxm \n";
            selectsql = selectsql + "                   fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "                   while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "                   begin \n";
            selectsql = selectsql + "                       insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "                       fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "                   end \n";
            selectsql = selectsql + "                   close taxm \n";
            selectsql = selectsql + "                   deallocate taxm \n";
            // @RefNo is read from the Lodging head's Current_No for every room. One room's charge
            // and its tax rows therefore share a reference, and the next room reads the value that
            // was advanced and written back at the end of this pass.
            selectsql = selectsql + "                   set @RefNo=(Select Current_No from FO_Transaction_Head_Mst where Code=@head) \n";
            // The third argument is the discount amount, not the percentage. For a tariff of 2000
            // at 10 percent, 200 is passed.
            selectsql = selectsql + "                       declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @tariff, @tariff * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "                       open taxd \n";
            // Each line from the calculation gives a tax code, its type, x and y. x goes into
            // #temp's taxable column; y goes into #temp's tax column and into the bucket for its
            // type.
            selectsql = selectsql + "                       fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "                       while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "                       Begin \n";
            // Tax lines are bucketed by type: 0 goes into CGST, 1 into SGST, 3 into IGST, and any
            // other type into CESS. The four totals are written to the bill row in that column
            // order.
            selectsql = selectsql + "                               if @taxtype =0 \n";
            selectsql = selectsql + "                                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "                               else if @taxtype =1 \n";
            selectsql = selectsql + "                                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "                               else if @taxtype =3 \n";
            selectsql = selectsql + "                                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "                               Else \n";
            selectsql = selectsql + "                                   set @tax4 =@tax4+@tax \n";
            // Each tax line is kept in #temp, with taxper as 0, so the per-tax-code totals can be
            // written to FO_TRN_TAX after the bill row.
            selectsql = selectsql + "                               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "                           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "                       End \n";
            selectsql = selectsql + "                       Close taxd \n";
            selectsql = selectsql + "                       Deallocate taxd \n";
            selectsql = selectsql + "                       set @dtt=(select getdate()) \n";
            // The lodging row stores the full tariff as Amount with the discount percentage in
            // DISC, the four tax totals, remark 'Auto', status 'B', flag 'S', no bill number and
            // date @DT. Tax lines of type 0 for 90 and type 1 for 90 give CGST 90, SGST 90, IGST 0
            // and CESS 0.
            selectsql = selectsql + "                       insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@RefNo,@DT,'F',@tariff,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,'Auto',@propertyid,@regno,@uid,@head,@dtt,'B',@roomno,'S','') \n";
            // str(@tariff) turns the float into text padded to ten characters and rounded to a
            // whole number. A tariff of 2500.75 thus appears in the remark as the room number, a
            // space and '      2501'.
            selectsql = selectsql + "                       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Lodging At Checkin',@roomno +' '+str(@tariff)  ,@RefNo,'Add')\n";
            // FO_TRN_TAX gets one row per tax code and rate, holding the summed taxable amount and
            // tax under the same reference as the bill row.
            selectsql = selectsql + "                       declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            selectsql = selectsql + "                       open taxtrn \n";
            selectsql = selectsql + "                       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "                       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "                       begin  \n";
            // Each summary row takes the bill row's reference, the date @dt and a taxper of 0,
            // since #temp stores 0 in that column for every line.
            selectsql = selectsql + "                           insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@RefNo,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            selectsql = selectsql + "                           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "                       end  \n";
            selectsql = selectsql + "                       Close taxtrn  \n";
            selectsql = selectsql + "                       deallocate taxtrn  \n";
            // The head's Current_No is advanced only after the bill and tax rows have used it, so
            // every posted charge gets its own reference.
            selectsql = selectsql + "                       set @RefNo = (select dbo.OrderNo(@RefNo))  \n";
            // Current_No is written back per room, inside the transaction, so a rollback also
            // restores the head's counter.
            selectsql = selectsql + "                       update FO_transaction_Head_Mst set Current_No=@RefNo where Code =@head \n";
            selectsql = selectsql + "                   set @dtt=(select getdate()) \n";
            selectsql = selectsql + "               End \n";
            // The fetch sits outside the head check, so a missing Lodging head still walks through
            // every room, just without posting anything.
            selectsql = selectsql + "               fetch next from checkind into @roomno,@tariff,@extrabed,@taxstru,@disc,@RegNo \n";
            selectsql = selectsql + "           end \n";
            selectsql = selectsql + "           close checkind \n";
            selectsql = selectsql + "           deallocate checkind \n";
            selectsql = selectsql + "       End \n";
            selectsql = selectsql + "       End \n";
            // Pax rows are written whatever Apply_Lodging says. They record the extra occupants of
            // each room from @tmppaxpaxinfo.
            selectsql = selectsql + "       declare @address nvarchar(max) \n";
            selectsql = selectsql + "       declare @title nvarchar(10) \n";
            // Title is read twice from the pax table into @title. The second value is the one
            // inserted.
            selectsql = selectsql + "       declare paxinfo cursor for (select Room_No,Title,Name,address,nationality,age,sex,relation,sn,id_type,id_no,Title from  @tmppaxpaxinfo)   \n";
            selectsql = selectsql + "       open paxinfo \n";
            selectsql = selectsql + "       fetch next from paxinfo into @roomno,@title,@guestname,@address,@nationality,@age,@sex,@relation,@sn,@idtype,@idno,@title \n";
            selectsql = selectsql + "       while @@fetch_status =0 \n";
            selectsql = selectsql + "       begin \n";
            // Each pax row takes its room, name, details and SN from the table parameter and its
            // registration number and date from the check-in. An empty table parameter writes no
            // pax rows.
            selectsql = selectsql + "           insert into FO_Checkin_PAX_Detail(GR_No,DT,Room_No,GuestName,address,Sex,Nationality,Age,SN,Property_id,relation,ID_TYPE,ID_NO,Title) values(@regno,@DT,@roomno,@guestname,@address,@sex,@nationality,@age,@sn,@propertyid,@relation,@idtype,@idno,@title) \n";
            selectsql = selectsql + "           fetch next from paxinfo into @roomno,@title,@guestname,@address,@nationality,@age,@sex,@relation,@sn,@idtype,@idno,@title \n";
            selectsql = selectsql + "       end \n";
            selectsql = selectsql + "       close paxinfo \n";
            selectsql = selectsql + "       deallocate paxinfo \n";
            // A C-form record is written only when a passport number is given. Its reference comes
            // from FO_Config.CForm_RefNo, which is then advanced.
            selectsql = selectsql + "       if @passportno <>'' \n";
            selectsql = selectsql + "       Begin \n";
            selectsql = selectsql + "           Declare @CformRefNo nvarchar(20) \n";
            selectsql = selectsql + "           set @CformRefNo=(Select CForm_RefNo from FO_Config) \n";
            // The C-form row stores the passport and visa details as the nvarchar parameters hold
            // them, dated @DT and tied to the registration number. Its nationality comes from the
            // text @cnationality, not the integer @nationality used for the guest.
            selectsql = selectsql + "           insert into FO_CFORM_Detail(Property_ID,Ref_No,Nationality,Arrived_From,Proceed_To,Stay_Duration,Passport_No,PIssue_Place,PIssue_Date,PExpiry_Date,Visa_Type,Visa_RegNo,Visa_Issue_Place,Visa_Issue_Date,Visa_Expiry_Date,GR_No,DT) values(@propertyid,@CformRefNo,@cnationality,@arrivedfrom,@preceedingto,@stayduration,@passportno,@pissueplace,@pissuedate,@pexpirydate,@visatype,@visaregno,@visaissueplace,@visaissdate,@visaexpdate,@regno,@DT) \n";
            selectsql = selectsql + "           set @CformRefNo = (select dbo.OrderNo(@CformRefNo)); \n";
            // The C-form counter is advanced with dbo.OrderNo only after its value has been stored
            // on the row, within the same transaction.
            selectsql = selectsql + "           update FO_Config set CForm_RefNo=@CformRefNo; \n";
            selectsql = selectsql + "       End \n";
            selectsql = selectsql + "       select @regno \n";
            // The number is selected back to the caller before it is advanced, so the caller
            // receives the registration number this check-in used, not the next free one.
            selectsql = selectsql + "       if @edit<>'y' \n";
            selectsql = selectsql + "       begin \n";
            // Registration numbers are advanced here with dbo.OrderNoNew. RoomSplit advances the
            // same Reg_No with dbo.OrderNo, the function the receipt, payment, bill, reservation
            // and head counters use.
            selectsql = selectsql + "       set @regno = (select dbo.OrderNoNew(@regno)); \n";
            // FO_Config.Reg_No always holds the next registration number. It is stepped only for
            // the row just written, so reading it first and writing it back last keeps each
            // check-in on its own number.
            selectsql = selectsql + "       update FO_Config set Reg_No=@regno; \n";
            selectsql = selectsql + "       end \n";
            selectsql = selectsql + "   end \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "   commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "   Rollback tran \n";
            selectsql = selectsql + "  \n";
            CreateProcedure("Checkin", selectsql);
            // Reposts a room's lodging after a room change, but only when lodging is applied at
            // check-in and the room's arrival date equals @DT.
            selectsql = "Create Procedure [dbo].[AddRoom](@propertyid int,@roomno nvarchar(20),@tariff float,@taxstru int,@disc float,@RegNo nvarchar(20),@DT datetime,@uid nvarchar(20)) \n";
            selectsql = selectsql + " With Encryption \n";
            selectsql = selectsql + " as \n";
            selectsql = selectsql + "       declare @taxcode nvarchar(10) \n";
            selectsql = selectsql + "       declare @tottax money \n";
            selectsql = selectsql + "       declare @taxtype int \n";
            selectsql = selectsql + "       declare @taxper float \n";
            selectsql = selectsql + "       declare @tax1 money \n";
            selectsql = selectsql + "       declare @tax2 money \n";
            selectsql = selectsql + "       declare @tax3 money \n";
            selectsql = selectsql + "       declare @tax4 money \n";
            selectsql = selectsql + "       declare @tax money \n";
            selectsql = selectsql + "       declare @amt money \n";
            selectsql = selectsql + "       declare @tottaxable money \n";
            selectsql = selectsql + "       declare @applylodging nvarchar(1)  \n";
            selectsql = selectsql + "       declare @RefNo nvarchar(20) \n";
            selectsql = selectsql + "       declare @head nvarchar(12) \n";
            selectsql = selectsql + "       declare @dtt datetime \n";
            selectsql = selectsql + "       declare @ArrivalDate datetime \n";
            // The arrival date is taken from the room's detail row. If no row matches, it is null,
            // the date test fails and nothing is posted.
            selectsql = selectsql + "       set @ArrivalDate=(Select Arr_Date from FO_Checkin_Detail where GR_No=@RegNo and Room_No=@roomno)\n";
            // The Lodging head's code is looked up first, because the cancel below matches on
            // TRN_Type and the new bill row stores it.
            selectsql = selectsql + "       set @head=(Select Code from FO_Transaction_Head_Mst where Head='Lodging') \n";
            selectsql = selectsql + "       set @applylodging=(select Apply_Lodging from FO_Config where Property_ID=@propertyid) \n";
            // When Apply_Lodging isn't '1', the procedure changes nothing and writes no log row.
            selectsql = selectsql + "       if @applylodging='1' \n";
            selectsql = selectsql + "       Begin \n";
            // @ArrivalDate and @DT are compared as full datetimes, time included. An arrival of 5
            // March 00:00 matches a @DT of 5 March 00:00 but not one of 5 March 14:00.
            selectsql = selectsql + "           if @ArrivalDate= @DT \n";
            selectsql = selectsql + "           Begin \n";
            // The existing lodging row for this room and day is cancelled ('C') before the new
            // tariff is posted, so the day is not charged twice.
            selectsql = selectsql + "               update fo_bill_trn set Status='C' where Room_No=@roomno and Reg_No=@RegNo and TRN_Type=@head and DT=@DT \n";
            // #temp is created only on this path, once per call, and holds the tax lines of the
            // one charge posted.
            selectsql = selectsql + "               Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            selectsql = selectsql + "               set @tax1=0 \n";
            selectsql = selectsql + "               set @tax2 =0 \n";
            selectsql = selectsql + "               set @tax3=0 \n";
            selectsql = selectsql + "               set @tax4=0 \n";
            selectsql = selectsql + "               if @head<>'' \n";
            selectsql = selectsql + "               Begin \n";
            selectsql = selectsql + "                   declare @tmptax POS_TMP_TAX_TYPE \n";
            selectsql = selectsql + "                   declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "                   open taxm \n";
            selectsql = selectsql + "                   fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "                   while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "                   begin \n";
            selectsql = selectsql + "                       insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "                       fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "                   end \n";
            selectsql = selectsql + "                   close taxm \n";
            selectsql = selectsql + "                   deallocate taxm \n";
            // One charge is posted per call, for the room, tariff, tax structure and discount
            // passed in. Other rooms of the registration are not touched.
            selectsql = selectsql + "                   set @RefNo=(Select Current_No from FO_Transaction_Head_Mst where Code=@head) \n";
            selectsql = selectsql + "                       declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @tariff, @tariff * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "                       open taxd \n";
            selectsql = selectsql + "                       fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "                       while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "                       Begin \n";
            selectsql = selectsql + "                               if @taxtype =0 \n";
            selectsql = selectsql + "                                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "                               else if @taxtype =1 \n";
            selectsql = selectsql + "                                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "                               else if @taxtype =3 \n";
            selectsql = selectsql + "                                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "                               Else \n";
            selectsql = selectsql + "                                   set @tax4 =@tax4+@tax \n";
            selectsql = selectsql + "                               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "                           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "                       End \n";
            selectsql = selectsql + "                       Close taxd \n";
            selectsql = selectsql + "                       Deallocate taxd \n";
            selectsql = selectsql + "                       set @dtt=(select getdate()) \n";
            // The new row is marked 'Auto' like check-in lodging and dated @DT, so a later edit
            // through Checkin cancels it along with the rest of the arrival-day lodging.
            selectsql = selectsql + "                       insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@RefNo,@DT,'F',@tariff,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,'Auto',@propertyid,@regno,@uid,@head,@dtt,'B',@roomno,'S','') \n";
            // The log row is named 'Add Room', and its reference is the Lodging head number used
            // for the charge.
            selectsql = selectsql + "                       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Add Room',@roomno +' '+str(@tariff)  ,@RefNo,'Add')\n";
            selectsql = selectsql + "                       declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            selectsql = selectsql + "                       open taxtrn \n";
            selectsql = selectsql + "                       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "                       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "                       begin  \n";
            selectsql = selectsql + "                           insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@RefNo,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            selectsql = selectsql + "                           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "                       end  \n";
            selectsql = selectsql + "                       Close taxtrn  \n";
            selectsql = selectsql + "                       deallocate taxtrn  \n";
            selectsql = selectsql + "                       set @RefNo = (select dbo.OrderNo(@RefNo))  \n";
            // As in Checkin, the head counter moves only after its value has been stored on the
            // bill row and the tax rows.
            selectsql = selectsql + "                       update FO_transaction_Head_Mst set Current_No=@RefNo where Code =@head \n";
            selectsql = selectsql + "               End \n";
            selectsql = selectsql + "           End \n";
            selectsql = selectsql + "       end \n";
            CreateProcedure("AddRoom", selectsql);
            // Posts a room receipt. Settlement types marked 'B' in POS_SETTLEMENT_MST are also
            // written to the company ledger as a payable, keyed by this receipt number.
            selectsql = "Create Procedure [dbo].[ReceiptSave](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@recamt float,@paymode nvarchar(20),@remark nvarchar(50),@company nvarchar(12),@BillNo nvarchar(20)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @recno nvarchar(20)  \n";
            selectsql = selectsql + " declare @dtt datetime  \n";
            selectsql = selectsql + " declare @setttype nvarchar(1)  \n";
            // Rec_No is read for this property. Advances taken at check-in and in ReservationSave
            // use the same column, so every kind of receipt draws from one sequence.
            selectsql = selectsql + " set @recno=(Select Rec_No from FO_Config where Property_ID=@propertyid) \n";
            selectsql = selectsql + " set @dtt=(select getdate()) \n";
            // @paymode holds the settlement ID, not a mode name.
            selectsql = selectsql + " set @setttype=(select SETT_TYP FROM POS_SETTLEMENT_MST WHERE ID=@paymode) \n";
            // The receipt keeps the room, company and bill number it was taken against, with type
            // 'R', status 'P', date @dt and the server time. ReceiptCancel later sets its status
            // to 'C'.
            selectsql = selectsql + " insert into FO_REC_TRN(REF_NO,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID,Time,Room_No,COMPID) values(@recno,'R',@recamt,@paymode,@regno,@billno,@remark,@uid,'P',@dt,@propertyid,@dtt,@ROOM,@Company)  \n";
            selectsql = selectsql + " IF @setttype='B' \n";
            // The company-ledger row puts the receipt in PayAmount, with RecAmount 0 and flag 'A',
            // the opposite column to CompanyReceipt's entries. Its Bill_No holds the receipt
            // number and Bill_Date the receipt date; the receipt number is how Receiptedit and
            // ReceiptCancel find the row.
            selectsql = selectsql + "   insert into FO_Company_Ledger(PropertyID,DT,PayAmount,RecAmount,Flag,CompID,SETTID,Time,UID,Remark,Bill_No,Bill_Date)values(@propertyid,@dt,@recamt,0,'A',@Company,@paymode,GETDATE(),@uid,@remark,@recNo,@dt) \n";
            // The log remark joins the settlement ID and the amount as text from str, which rounds
            // to whole units.
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Receipt',@paymode +' '+str(@recamt)  ,@recno,'Add')\n";
            selectsql = selectsql + " select @recno \n";
            // The paid check runs only for a receipt taken against a bill; an empty @BillNo skips
            // it.
            selectsql = selectsql + " if @billno <>'' \n";
            selectsql = selectsql + " begin \n";
            selectsql = selectsql + "   declare @dblamt float \n";
            selectsql = selectsql + "   declare @dblbillamt float \n";
            // Cancelled receipts are excluded. The bill is marked 'P' once the remaining receipts
            // reach its amount; for a bill of 5000, receipts of 3000 and 2000 mark it paid.
            selectsql = selectsql + "   set @dblamt=(select sum(Amount) from FO_REC_TRN where Status<>'C' and Bill_No=@BillNo and Property_ID=@propertyid)\n";
            // If no bill master matches, @dblbillamt is null, the comparison below is not true,
            // and no bill status changes. The same holds when @dblamt is null.
            selectsql = selectsql + "   set @dblbillamt=(select Amount from FO_BILL_MST where  Bill_No=@BillNo and Property_ID=@propertyid)\n";
            selectsql = selectsql + "   if @dblbillamt<=@dblamt \n";
            selectsql = selectsql + "       Update FO_Bill_Mst set Status='P' where Bill_No=@BillNo and Property_ID=@propertyid \n";
            selectsql = selectsql + " end \n";
            // The receipt number is returned before Rec_No is advanced, so the caller receives the
            // number just used.
            selectsql = selectsql + " select  @recno\n";
            selectsql = selectsql + " set @recno = (select dbo.OrderNo(@recno)); \n";
            selectsql = selectsql + " update FO_Config set Rec_No=@recno where Property_ID=@propertyid; \n";
            CreateProcedure("ReceiptSave", selectsql);
            selectsql = "Create Procedure [dbo].[Receiptedit](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@refno nvarchar(20),@recamt float,@paymode nvarchar(20),@remark nvarchar(50),@company nvarchar(12)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            // @editno numbers the history copies of one receipt, per REF_NO and property: 1 for
            // the first edit, then 2, 3 and so on.
            selectsql = selectsql + " declare @editno int  \n";
            selectsql = selectsql + " declare @dtt datetime  \n";
            selectsql = selectsql + " set @dtt=(select getdate()) \n";
            // Before the receipt changes, its current row is copied to FO_REC_TRN_HIS under the
            // next Edit_No. The first edit gets 1, later edits max+1.
            selectsql = selectsql + " set @editno=(Select Max(Edit_No) from FO_REC_TRN_HIS where REF_NO=@refno and Property_ID=@propertyid) \n";
            selectsql = selectsql + " if @editno is null \n";
            selectsql = selectsql + "   set @editno=1 \n";
            selectsql = selectsql + " else \n";
            selectsql = selectsql + "   set @editno=@editno+1 \n";
            // The copy is made before the update, so the history row holds the values as they
            // stood before this edit, under the same REF_NO.
            selectsql = selectsql + " insert into FO_REC_TRN_HIS(REF_NO,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID,Edit_No,Time,Room_No,COMPID)select REF_NO,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID,@editno,Time,Room_No,COMPID from  FO_REC_TRN where REF_No=@refno and Property_ID=@Propertyid \n";
            // Only amount, settlement, remark, user, time, room and company change. DT, GR_NO,
            // Bill_No and Status keep their stored values, so an edit here does not move a receipt
            // to another stay or bill.
            selectsql = selectsql + " update FO_REC_TRN set AMOUNT=@recamt,PAY_MODE=@paymode,Remark=@remark,UID=@uid,Time=@dtt,Room_No=@Room,COMPID=@Company where REF_No=@refno and Property_ID=@propertyid  \n";
            // The matching company-ledger row is keyed by the receipt number in its Bill_No
            // column, as ReceiptSave wrote it.
            selectsql = selectsql + " Update FO_Company_Ledger set PayAmount=@recamt,COMPID=@company where Bill_No=@refno \n";
            // The log entry has type 'Update' and shows the new settlement and the amount rounded
            // by str.
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Receipt',@paymode +' '+str(@recamt)  ,@refno,'Update')\n";
            CreateProcedure("Receiptedit", selectsql);
            selectsql = "Create Procedure [dbo].[ReceiptCancel](@propertyid int,@uid nvarchar(10),@recno nvarchar(20),@remark nvarchar(50)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            // Cancelling keeps the receipt row with status 'C' but removes its company-ledger
            // entry.
            selectsql = selectsql + " Update FO_REC_TRN set UID=@uid,Status='C',Remark=@remark where REF_No=@recno and Property_ID=@propertyid  \n";
            // The reason is stored both as the receipt's remark and as the log remark, with log
            // type 'Cancel'.
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Receipt',@remark  ,@recno,'Cancel')\n";
            // A receipt whose settlement type isn't 'B' never got a ledger row, and for it this
            // delete matches nothing.
            selectsql = selectsql + " Delete From FO_Company_Ledger where Bill_No=@recno \n";
            CreateProcedure("ReceiptCancel", selectsql);
            // Moves one room of a stay to another room in a single transaction and records both
            // tariffs in FO_Transfer_Room.
            selectsql = "Create Procedure [dbo].[TransferRoom](@propertyid int,@grno nvarchar(20),@fromroom nvarchar(20),@toroomno nvarchar(20),@fromtariff float,@totariff float,@toextrabed float,@totax nvarchar(10),@todisc float, @remark nvarchar(50),@uid nvarchar(10),@DT datetime) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " begin tran \n";
            // The stay moves to the new room with its new tariff, tax structure and discount. The
            // old room becomes vacant ('V') and the new one occupied.
            selectsql = selectsql + "   Update FO_Checkin_Detail set Room_No=@toroomno,Tariff=@totariff,Tax_Stru=@totax,Disc=@todisc where GR_No=@grno and Room_No=@fromroom and Property_ID=@propertyid  \n";
            selectsql = selectsql + "   Update FO_Room_MST set Room_Status='V' where RoomNo=@fromroom and Property_ID=@propertyid \n";
            // The new room's status is set by a plain update, whatever it was, so a blocked room
            // and a vacant room alike become 'O'.
            selectsql = selectsql + "   Update FO_Room_MST set Room_Status='O' where RoomNo=@toroomno and Property_ID=@propertyid \n";
            // Charges already posted under the old room are moved to the new room number so they
            // stay with the stay.
            selectsql = selectsql + "   Update FO_BILL_TRN set Room_No=@toroomno where REG_No=@grno and Room_No=@fromroom and Property_ID=@propertyid \n";
            // The transfer row records both rooms, both tariffs, the remark, the user and the date
            // @DT.
            selectsql = selectsql + "   insert into FO_Transfer_Room(Property_ID,Reg_No,DT,From_Room,To_Room,UID,From_Tariff,To_Tariff,Remark) values(@propertyid,@grno,@dt,@fromroom,@toroomno,@uid,@fromtariff,@totariff,@remark)  \n";
            // The log reference is built from the two room numbers, such as '101 To 205', and its
            // remark is the transfer remark.
            selectsql = selectsql + "   Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Transfer Room',@remark,@fromroom + ' To '+ @toroomno,'Transfer')\n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "   commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "   Rollback tran \n";
            CreateProcedure("TransferRoom", selectsql);
            // Splits the rooms listed in @tmproom off into a new registration. The header is
            // copied from the original with the new number and the calling user.
            selectsql = "Create Procedure [dbo].[RoomSplit](@propertyid int,@grno nvarchar(20),@uid nvarchar(10),@tmproom FO_TMP_ROOM_Type readonly) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @newgrno nvarchar(20) \n";
            selectsql = selectsql + " declare @roomno nvarchar(20) \n";
            selectsql = selectsql + " declare @sn int \n";
            selectsql = selectsql + " begin tran \n";
            // The new registration number is the current FO_Config.Reg_No, the counter Checkin
            // also draws from.
            selectsql = selectsql + " set @newgrno=(Select Reg_No from FO_Config) \n";
            // The copy keeps the original header's columns, status included, except GR_No and UID,
            // which take the new number and the calling user. Bill_No and Folio aren't in the
            // column list, so this insert sets no value for them.
            selectsql = selectsql + " Insert into FO_Checkin(GR_No,Arrival_Date,Arrival_Time,C_Type,Uid,Booking_No,Rate_Type,FD_Disc,Visit_Purpose,Remark,About,Status,Exp_Dep,Exp_Time,Dep_Date,Dep_Time,DT,Property_ID,AgentID)select @newgrno,Arrival_Date,Arrival_Time,C_Type,@Uid,Booking_No,Rate_Type,FD_Disc,Visit_Purpose,Remark,About,Status,Exp_Dep,Exp_Time,Dep_Date,Dep_Time,DT,Property_ID,AgentID from FO_Checkin where GR_No=@grno \n";
            // Rooms not listed in @tmproom stay under the original registration number.
            selectsql = selectsql + " declare adroom cursor for (select Room_No from  @tmproom)   \n";
            selectsql = selectsql + " open adroom \n";
            selectsql = selectsql + " set @sn=1 \n";
            selectsql = selectsql + " fetch next from adroom into @roomno \n";
            selectsql = selectsql + " while @@fetch_status =0 \n";
            selectsql = selectsql + " begin \n";
            // Moved rooms are numbered 1, 2, … in the order the table parameter returns them.
            selectsql = selectsql + "       Update FO_Checkin_Detail set GR_No=@newgrno,SN=@sn where GR_No=@grno and Property_ID=@propertyid and Room_No=@roomno  \n";
            // One log row is written per moved room, with the new registration number as remark
            // and the original as reference.
            selectsql = selectsql + "       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Room Split',@newgrno,@grno,'Split')\n";
            // Charges for each moved room follow it to the new registration.
            selectsql = selectsql + "       Update FO_BILL_TRN set Reg_No=@newgrno where REG_No=@grno and Property_ID=@propertyid and Room_No=@roomno\n";
            selectsql = selectsql + "       set @sn=@sn+1 \n";
            selectsql = selectsql + "       fetch next from adroom into @roomno \n";
            selectsql = selectsql + " end \n";
            selectsql = selectsql + " close adroom \n";
            selectsql = selectsql + " deallocate adroom \n";
            // The rooms left behind are renumbered by their old SN to close gaps; SNs 1, 3 and 4
            // become 1, 2 and 3.
            selectsql = selectsql + " declare exsroom cursor for select Room_No from FO_Checkin_Detail where GR_No=@grno and Property_ID=@propertyid order by SN \n";
            selectsql = selectsql + " open exsroom \n";
            selectsql = selectsql + " set @sn=1 \n";
            selectsql = selectsql + " fetch next from exsroom into @roomno \n";
            selectsql = selectsql + " while @@fetch_status =0 \n";
            selectsql = selectsql + " begin \n";
            selectsql = selectsql + "   Update FO_Checkin_Detail set SN=@sn where GR_No=@grno and Property_ID=@propertyid and Room_No=@roomno  \n";
            selectsql = selectsql + "   set @sn=@sn+1 \n";
            selectsql = selectsql + "   fetch next from exsroom into @roomno \n";
            selectsql = selectsql + " end \n";
            selectsql = selectsql + " close exsroom \n";
            selectsql = selectsql + " deallocate exsroom \n";
            // FO_Config.Reg_No is advanced after the new registration has used it.
            selectsql = selectsql + " set @newgrno = (select dbo.OrderNo(@newgrno)); \n";
            selectsql = selectsql + " update FO_Config set Reg_No=@newgrno where Property_ID=@propertyid; \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            CreateProcedure("RoomSplit", selectsql);
            selectsql = "Create Procedure [dbo].[PaymentSave](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@recamt float,@paymode nvarchar(20),@remark nvarchar(50),@company nvarchar(12),@BillNo nvarchar(20)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @recno nvarchar(20)  \n";
            selectsql = selectsql + " declare @dtt datetime  \n";
            selectsql = selectsql + " set @dtt=(select getdate()) \n";
            // Pay_No is read for this property. The payment row stores it as REF_NO, the procedure
            // returns it, and only then is it advanced.
            selectsql = selectsql + " set @recno=(Select Pay_No from FO_Config where Property_ID=@propertyid) \n";
            // Payments are stored as negative amounts with type 'P', so summing FO_REC_TRN nets
            // receipts against payments. A payment of 500 is stored as -500.
            selectsql = selectsql + " insert into FO_REC_TRN(REF_NO,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID,Time) values(@recno,'P',-@recamt,@paymode,@regno,@billno,@remark,@uid,'P',@dt,@propertyid,@dtt)  \n";
            // The log shows the positive amount the caller entered, while the row holds its
            // negative.
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Payment',@paymode + ' ' + str(@recamt),@recno,'Add')\n";
            selectsql = selectsql + " select @recno \n";
            selectsql = selectsql + " set @recno = (select dbo.OrderNo(@recno)); \n";
            // Payments take their numbers from Pay_No, a counter separate from receipts.
            selectsql = selectsql + " update FO_Config set Pay_No=@recno where Property_ID=@propertyid; \n";
            CreateProcedure("PaymentSave", selectsql);
            // Day-end: posts one lodging charge for every checked-in room, optionally a
            // housekeeping entry and an early-arrival charge, then moves the application date
            // forward one day.
            selectsql = "Create Procedure [dbo].[NextDateSave](@propertyid int,@dt datetime,@uid nvarchar(10)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @roomno nvarchar(20) \n";
            selectsql = selectsql + " declare @tariff float \n";
            selectsql = selectsql + " declare @extrabed float \n";
            selectsql = selectsql + " declare @taxstru nvarchar(10) \n";
            selectsql = selectsql + " declare @disc float \n";
            selectsql = selectsql + " declare @taxcode nvarchar(10) \n";
            selectsql = selectsql + " declare @taxtype int \n";
            selectsql = selectsql + " declare @taxper float \n";
            selectsql = selectsql + " declare @tax1 money \n";
            selectsql = selectsql + " declare @tax2 money \n";
            selectsql = selectsql + " declare @tax3 money \n";
            selectsql = selectsql + " declare @tax4 money \n";
            selectsql = selectsql + " declare @tax money \n";
            selectsql = selectsql + " declare @amt money \n";
            selectsql = selectsql + " declare @head nvarchar(12) \n";
            selectsql = selectsql + " declare @RefNo nvarchar(20) \n";
            selectsql = selectsql + " declare @Regno nvarchar(20) \n";
            selectsql = selectsql + " DECLARE @dtt datetime \n";
            selectsql = selectsql + " declare @tottaxable money \n";
            selectsql = selectsql + " declare @tottax money \n";
            selectsql = selectsql + " declare @lodgingcount int \n";
            selectsql = selectsql + " declare @housekeeping bit \n";
            selectsql = selectsql + " declare @arrTime datetime \n";
            selectsql = selectsql + " declare @roomarrTime datetime \n";
            selectsql = selectsql + " declare @roomarrDate datetime \n";
            selectsql = selectsql + " declare @EarlyArrival bit \n";
            // House_Keeping, Arr_Time and Early_Arrival are read once from FO_Config before the
            // loop and apply to every room.
            selectsql = selectsql + " set @housekeeping =(select House_Keeping from FO_Config ) \n";
            selectsql = selectsql + " set @arrTime =(select Arr_Time from FO_Config ) \n";
            selectsql = selectsql + " set @arrTime =(select Arr_Time from FO_Config ) \n";
            selectsql = selectsql + " set @EarlyArrival =(select Early_Arrival from FO_Config ) \n";
            selectsql = selectsql + " declare @tmptax POS_TMP_TAX_TYPE \n";
            // If no head named 'Lodging' exists, the lookup inside the loop sets @head to null,
            // and both posting blocks are skipped because null<>'' is not true.
            selectsql = selectsql + " set @head='' \n";
            selectsql = selectsql + " begin tran \n";
            selectsql = selectsql + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            // Every room still 'I' anywhere in the property is charged, whatever its registration.
            // Arrival time and date are fetched as well, for the early-arrival test.
            selectsql = selectsql + " declare checkind cursor for(Select Room_No,Tariff,Extra_Bed,Tax_Stru,Disc,GR_No,Arr_Time,Arr_Date from Fo_Checkin_Detail where Status='I' and Property_Id=@propertyid)  \n";
            selectsql = selectsql + " Open checkind \n";
            selectsql = selectsql + " fetch next from checkind into @roomno,@tariff,@extrabed,@taxstru,@disc,@RegNo,@roomarrTime,@roomarrDate \n";
            selectsql = selectsql + " while @@fetch_status =0 \n";
            selectsql = selectsql + " begin \n";
            // House_Keeping is a bit, and comparing it with 'true' converts the string to 1, so
            // the housekeeping entry is written when the setting is on.
            selectsql = selectsql + "    if @housekeeping='true' \n";
            selectsql = selectsql + "    begin \n";
            // The housekeeping entry is dated the day after @dt, the date the application moves
            // to.
            selectsql = selectsql + "           insert into FO_HouseKeeping_Detail(Property_ID,Room_No,DT,STS,Cleaner,Remark) values(@propertyid,@roomno,DATEADD(d, 1, @dt),'D','','') \n";
            selectsql = selectsql + "     end  \n";
            selectsql = selectsql + "     set @head=(Select Code from FO_Transaction_Head_Mst where Head='Lodging') \n";
            // Lodging is skipped when a row for this registration, room, head and date already
            // exists, so running day-end twice for one date doesn't double-charge. The string ends
            // in a space rather than a newline, which still keeps the statements apart.
            selectsql = selectsql + "    set @lodgingcount=(Select count(*) from FO_Bill_Trn where REG_No=@RegNo and Room_No= @roomno and TRN_TYPE=@head and DT=@DT ) ";
            selectsql = selectsql + "    if @lodgingcount=0 \n";
            selectsql = selectsql + "    Begin \n";
            // Each room's four totals start at zero. They are zeroed again at the end of the
            // block, so the early-arrival posting starts clean too.
            selectsql = selectsql + "       set @tax1=0 \n";
            selectsql = selectsql + "       set @tax2 =0 \n";
            selectsql = selectsql + "       set @tax3=0 \n";
            selectsql = selectsql + "       set @tax4=0 \n";
            selectsql = selectsql + "       if @head<>'' \n";
            selectsql = selectsql + "       Begin \n";
            // The tax-code table is emptied per room so each room's tax structure is computed on
            // its own codes.
            selectsql = selectsql + "                   delete from @tmptax \n";
            selectsql = selectsql + "                   declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "                   open taxm \n";
            selectsql = selectsql + "                   fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "                   while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "                   begin \n";
            selectsql = selectsql + "                       insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "                       fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "                   end \n";
            selectsql = selectsql + "                   close taxm \n";
            selectsql = selectsql + "                   deallocate taxm \n";
            // Each posting reads Current_No afresh, after the previous posting has written its
            // advanced value back, so the regular and early-arrival rows get different references.
            selectsql = selectsql + "                   set @RefNo=(Select Current_No from FO_Transaction_Head_Mst where Code=@head) \n";
            selectsql = selectsql + "                       declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @tariff, @tariff * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "                       open taxd \n";
            selectsql = selectsql + "                       fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "                       while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "                       Begin \n";
            selectsql = selectsql + "                               if @taxtype =0 \n";
            selectsql = selectsql + "                                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "                               else if @taxtype =1 \n";
            selectsql = selectsql + "                                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "                               else if @taxtype =3 \n";
            selectsql = selectsql + "                                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "                               Else \n";
            selectsql = selectsql + "                                   set @tax4 =@tax4+@tax \n";
            selectsql = selectsql + "                               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "                           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "                       End \n";
            selectsql = selectsql + "                       Close taxd \n";
            selectsql = selectsql + "                       Deallocate taxd \n";
            selectsql = selectsql + "           set @dtt=(select getdate()) \n";
            // The day-end row differs from check-in lodging only in its remark 'Day End'.
            // Checkin's edit path cancels only 'Auto' rows, so day-end charges stay live through a
            // check-in edit.
            selectsql = selectsql + "           insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@RefNo,@DT,'F',@tariff,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,'Day End',@propertyid,@regno,@uid,@head,@dtt,'B',@roomno,'S','') \n";
            // The log names the operation 'Date Change', with the room number and the rounded
            // tariff as remark.
            selectsql = selectsql + "           Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Date Change',@roomno + ' ' + str(@tariff),@RefNo,'Add')\n";
            selectsql = selectsql + "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            selectsql = selectsql + "           open taxtrn \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "           begin  \n";
            // Tax rows are dated @dt, with taxper 0 from #temp.
            selectsql = selectsql + "               insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@RefNo,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            selectsql = selectsql + "               fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "           end  \n";
            selectsql = selectsql + "           Close taxtrn  \n";
            selectsql = selectsql + "           deallocate taxtrn  \n";
            // #temp is cleared after each posting so the next room's tax summary starts empty.
            selectsql = selectsql + "           Delete from #temp  \n";
            selectsql = selectsql + "           set @RefNo = (select dbo.OrderNo(@RefNo))  \n";
            selectsql = selectsql + "           update FO_transaction_Head_Mst set Current_No=@RefNo where Code =@head \n";
            selectsql = selectsql + "       End \n";
            selectsql = selectsql + "       set @tax1=0 \n";
            selectsql = selectsql + "       set @tax2 =0 \n";
            selectsql = selectsql + "       set @tax3=0 \n";
            selectsql = selectsql + "       set @tax4=0 \n";
            selectsql = selectsql + "    End \n";
            // With Early_Arrival on, a room that arrived on @dt before the configured arrival time
            // gets a second lodging row marked 'Day End Early Checkin'.
            selectsql = selectsql + "    if @EarlyArrival='true' \n";
            selectsql = selectsql + "    Begin \n";
            // Only the hour and minute are compared, as "HH:MM" strings, e.g. "07:30" < "12:00".
            selectsql = selectsql + "    if @roomarrdate=@dt and convert(varchar(5),@roomarrtime,108) < convert(varchar(5),@arrTime,108) \n";
            // With Arr_Time set to 12:00 in FO_Config, a room that arrived at 07:30 on @dt gets
            // two lodging rows for @dt, one 'Day End' and one 'Day End Early Checkin'.
            selectsql = selectsql + "    Begin \n";
            selectsql = selectsql + "       set @tax1=0 \n";
            selectsql = selectsql + "       set @tax2 =0 \n";
            selectsql = selectsql + "       set @tax3=0 \n";
            selectsql = selectsql + "       set @tax4=0 \n";
            selectsql = selectsql + "       if @head<>'' \n";
            selectsql = selectsql + "       Begin \n";
            selectsql = selectsql + "                   delete from @tmptax \n";
            selectsql = selectsql + "                   declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "                   open taxm \n";
            selectsql = selectsql + "                   fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "                   while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "                   begin \n";
            selectsql = selectsql + "                       insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "                       fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "                   end \n";
            selectsql = selectsql + "                   close taxm \n";
            selectsql = selectsql + "                   deallocate taxm \n";
            selectsql = selectsql + "                   set @RefNo=(Select Current_No from FO_Transaction_Head_Mst where Code=@head) \n";
            selectsql = selectsql + "                       declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @tariff, @tariff * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "                       open taxd \n";
            selectsql = selectsql + "                       fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "                       while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "                       Begin \n";
            selectsql = selectsql + "                               if @taxtype =0 \n";
            selectsql = selectsql + "                                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "                               else if @taxtype =1 \n";
            selectsql = selectsql + "                                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "                               else if @taxtype =3 \n";
            selectsql = selectsql + "                                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "                               Else \n";
            selectsql = selectsql + "                                   set @tax4 =@tax4+@tax \n";
            selectsql = selectsql + "                               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "                           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "                       End \n";
            selectsql = selectsql + "                       Close taxd \n";
            selectsql = selectsql + "                       Deallocate taxd \n";
            selectsql = selectsql + "           set @dtt=(select getdate()) \n";
            // The early row carries the full tariff again; only its remark and its log name set it
            // apart.
            selectsql = selectsql + "           insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@RefNo,@DT,'F',@tariff,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,'Day End Early Checkin',@propertyid,@regno,@uid,@head,@dtt,'B',@roomno,'S','') \n";
            selectsql = selectsql + "           Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Date Change Early Checkin',@roomno + ' ' + str(@tariff),@RefNo,'Add')\n";
            selectsql = selectsql + "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            selectsql = selectsql + "           open taxtrn \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "           begin  \n";
            selectsql = selectsql + "               insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@RefNo,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            selectsql = selectsql + "               fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "           end  \n";
            selectsql = selectsql + "           Close taxtrn  \n";
            selectsql = selectsql + "           deallocate taxtrn  \n";
            selectsql = selectsql + "           Delete from #temp  \n";
            selectsql = selectsql + "           set @RefNo = (select dbo.OrderNo(@RefNo))  \n";
            selectsql = selectsql + "           update FO_transaction_Head_Mst set Current_No=@RefNo where Code =@head \n";
            selectsql = selectsql + "       End \n";
            selectsql = selectsql + "       set @tax1=0 \n";
            selectsql = selectsql + "       set @tax2 =0 \n";
            selectsql = selectsql + "       set @tax3=0 \n";
            selectsql = selectsql + "       set @tax4=0 \n";
            selectsql = selectsql + "    End \n";
            selectsql = selectsql + "    End \n";
            selectsql = selectsql + "    fetch next from checkind into @roomno,@tariff,@extrabed,@taxstru,@disc,@RegNo,@roomarrTime,@roomarrDate \n";
            selectsql = selectsql + " end \n";
            selectsql = selectsql + " Close checkind \n";
            selectsql = selectsql + " deallocate checkind \n";
            // App_Date is moved to @dt plus one day. It is written once, after every room has been
            // processed.
            selectsql = selectsql + " update FO_Config set App_Date=DATEADD(day, 1, @dt) where Property_ID=@propertyid \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            CreateProcedure("NextDateSave", selectsql);
            // Posts sundry charges. One bill row is written per item, and each item's reference
            // number is appended to the output as "ref^".
            selectsql = "create  procedure [dbo].[TransactionSave](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly, @ORDNN nvarchar(100) output,@ORDNO nvarchar(20)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @ItemCode nvarchar(20),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            selectsql = selectsql + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            selectsql = selectsql + " declare @taxcode nvarchar(10) \n";
            selectsql = selectsql + " declare @taxtype int \n";
            selectsql = selectsql + " declare @taxper float \n";
            selectsql = selectsql + " declare @tax1 money \n";
            selectsql = selectsql + " declare @tax2 money \n";
            selectsql = selectsql + " declare @tax3 money \n";
            selectsql = selectsql + " declare @tax4 money \n";
            selectsql = selectsql + " declare @tax money \n";
            selectsql = selectsql + " declare @amt money \n";
            selectsql = selectsql + " declare @subTotal money \n";
            selectsql = selectsql + " declare @taxTmp int \n";
            selectsql = selectsql + " declare @taxTyp nvarchar(1) \n";
            selectsql = selectsql + " DECLARE @SN INT \n";
            selectsql = selectsql + " DECLARE @dtt datetime \n";
            selectsql = selectsql + " DECLARE @ActRate float \n";
            selectsql = selectsql + " DECLARE @ItemRem nvarchar(50) \n";
            selectsql = selectsql + " declare @grp nvarchar(10) \n";
            selectsql = selectsql + " declare @serieson nvarchar(1) \n";
            selectsql = selectsql + " declare @ITEMTYP nvarchar(1) \n";
            selectsql = selectsql + " declare @DiscCode nvarchar(10) \n";
            // All items post inside one transaction. @ORDNN is an output parameter and is also
            // returned by the final select.
            selectsql = selectsql + " begin tran \n";
            // @ORDNN starts empty and gathers each reference followed by '^'; two items give
            // "A1^A2^".
            selectsql = selectsql + " set @ORDNN ='' \n";
            selectsql = selectsql + "   set @subTotal=0 \n";
            selectsql = selectsql + "   declare item  cursor \n";
            selectsql = selectsql + "   for \n";
            // Each item row supplies the head code (ITEMID), rate, discount percentage, tax
            // structure and remark. The head code becomes the bill row's TRN_TYPE and decides the
            // numbering series below.
            selectsql = selectsql + "   (select  ITEMID,ITEM_RATE,DISC,taxid,Remark  from @tmpitem) \n";
            selectsql = selectsql + "   open item \n";
            selectsql = selectsql + "   fetch next from item into @itemcode,@rate,@disc,@taxstru,@ItemRem \n";
            selectsql = selectsql + "   while @@fetch_status =0 \n";
            selectsql = selectsql + "   begin \n";
            selectsql = selectsql + "     set @tax1=0 \n";
            selectsql = selectsql + "     set @tax2 =0 \n";
            selectsql = selectsql + "     set @tax3=0 \n";
            selectsql = selectsql + "     set @tax4=0 \n";
            selectsql = selectsql + "     set @subTotal=@rate \n";
            // #temp is emptied per item, so the FO_TRN_TAX rows written for an item sum only its
            // own lines.
            selectsql = selectsql + "     Delete from #temp \n";
            selectsql = selectsql + "     declare @tmptax POS_TMP_TAX_TYPE \n";
            selectsql = selectsql + "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "     open taxm \n";
            selectsql = selectsql + "     fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "     while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "     begin \n";
            selectsql = selectsql + "       insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "       fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "     end \n";
            selectsql = selectsql + "     close taxm \n";
            selectsql = selectsql + "     deallocate taxm \n";
            selectsql = selectsql + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "           open taxd \n";
            selectsql = selectsql + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "           Begin \n";
            selectsql = selectsql + "               if @taxtype =0 \n";
            selectsql = selectsql + "                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "               else if @taxtype =1 \n";
            selectsql = selectsql + "                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "               else if @taxtype =3 \n";
            selectsql = selectsql + "                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "               Else \n";
            selectsql = selectsql + "                   set @tax4 =@tax4+@tax \n";
            selectsql = selectsql + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           End \n";
            selectsql = selectsql + "           Close taxd \n";
            selectsql = selectsql + "           Deallocate taxd \n";
            // @tmptax is emptied after each item's calculation, so the next item's tax codes start
            // from an empty table.
            selectsql = selectsql + "     delete from @tmptax \n";
            selectsql = selectsql + "     declare @BillNo nvarchar(20) \n";
            // A charge on a registration that has already been billed carries that bill number.
            // Otherwise the bill number is stored empty.
            selectsql = selectsql + "     set @BillNo =(select Bill_No from FO_Checkin where GR_No=@regno) \n";
            selectsql = selectsql + "     if @BillNo is null \n";
            // The string ends without a newline; the leading spaces of the next piece keep the
            // statements apart.
            selectsql = selectsql + "       Set @BillNo=''";
            // Series_On is looked up by the item's head code. A head missing from the master gives
            // null, which isn't 'A', so that item takes the @ORDNO path.
            selectsql = selectsql + "     set @serieson=(select Series_On from FO_transaction_Head_Mst where Code =@itemcode) \n";
            // Heads with Series_On 'A' number charges from their own Current_No. For other heads,
            // the @ORDNO passed in is used for the first item and advanced for each item after it.
            selectsql = selectsql + "     if @Serieson='A' \n";
            selectsql = selectsql + "       set @ORDNO =(select Current_No from FO_transaction_Head_Mst where Code =@itemcode) \n";
            selectsql = selectsql + "     set @dtt=(select getdate()) \n";
            // DT is the caller's @dt and TRN_TIME the server clock. ROOM_NO and REG_NO come from
            // the call, so every item in one call goes to the same room and registration.
            selectsql = selectsql + "     insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@ORDNO,@DT,'F',@rate,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,@ItemRem,@propertyid,@regno,@uid,@itemcode,@dtt,'B',@room,'S',@BillNo) \n";
            selectsql = selectsql + "     Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Summary Transaction',@itemcode + ' ' + str(@rate),@ORDNO,'Add')\n";
            selectsql = selectsql + "       declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            selectsql = selectsql + "       open taxtrn \n";
            selectsql = selectsql + "       declare @tottaxable money \n";
            selectsql = selectsql + "       declare @tottax money \n";
            selectsql = selectsql + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "       begin  \n";
            selectsql = selectsql + "           insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@ORDNO,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       end  \n";
            selectsql = selectsql + "       Close taxtrn  \n";
            selectsql = selectsql + "       deallocate taxtrn  \n";
            // The reference is appended before it is advanced, so the output lists the numbers
            // actually stored on the bill rows.
            selectsql = selectsql + "     set @ORDNN= @ORDNN + @ORDNO +'^' \n";
            // Current_No is written back only for heads numbered from their own series.
            selectsql = selectsql + "     set @ORDNO = (select dbo.OrderNo(@ORDNO))  \n";
            selectsql = selectsql + "     if @Serieson='A' \n";
            selectsql = selectsql + "       update FO_transaction_Head_Mst set Current_No=@ORDNO where Code =@itemcode \n";
            selectsql = selectsql + "     fetch next from item into @itemcode,@rate,@disc,@taxstru,@ItemRem \n";
            selectsql = selectsql + "   End \n";
            selectsql = selectsql + "   Close Item \n";
            selectsql = selectsql + "   deallocate Item \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            selectsql = selectsql + " select @ORDNN \n";
            CreateProcedure("TransactionSave", selectsql);
            // Recomputes and overwrites existing charges. Each item row's taxes are recalculated
            // and written over the bill row whose reference is @trnrefno and whose type matches
            // the item's head code.
            selectsql = "create  procedure [dbo].[TransactionEdit](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly, @trnrefno nvarchar(20)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @ItemCode nvarchar(20),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            selectsql = selectsql + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            selectsql = selectsql + " DECLARE @ORDNO NVARCHAR(20) \n";
            selectsql = selectsql + " declare @taxcode nvarchar(10) \n";
            selectsql = selectsql + " declare @taxtype int \n";
            selectsql = selectsql + " declare @taxper float \n";
            selectsql = selectsql + " declare @tax1 money \n";
            selectsql = selectsql + " declare @tax2 money \n";
            selectsql = selectsql + " declare @tax3 money \n";
            selectsql = selectsql + " declare @tax4 money \n";
            selectsql = selectsql + " declare @tax money \n";
            selectsql = selectsql + " declare @amt money \n";
            selectsql = selectsql + " declare @subTotal money \n";
            selectsql = selectsql + " declare @taxTmp int \n";
            selectsql = selectsql + " declare @taxTyp nvarchar(1) \n";
            selectsql = selectsql + " DECLARE @SN INT \n";
            selectsql = selectsql + " DECLARE @dtt datetime \n";
            selectsql = selectsql + " DECLARE @ActRate float \n";
            selectsql = selectsql + " DECLARE @ItemRem nvarchar(50) \n";
            selectsql = selectsql + " declare @grp nvarchar(10) \n";
            selectsql = selectsql + " declare @serieson nvarchar(1) \n";
            selectsql = selectsql + " declare @ITEMTYP nvarchar(1) \n";
            selectsql = selectsql + " declare @DiscCode nvarchar(10) \n";
            selectsql = selectsql + " begin tran \n";
            selectsql = selectsql + "   set @subTotal=0 \n";
            selectsql = selectsql + "   declare item  cursor \n";
            selectsql = selectsql + "   for \n";
            selectsql = selectsql + "   (select  ITEMID,ITEM_RATE,DISC,taxid,Remark  from @tmpitem) \n";
            selectsql = selectsql + "   open item \n";
            selectsql = selectsql + "   fetch next from item into @itemcode,@rate,@disc,@taxstru,@ItemRem \n";
            selectsql = selectsql + "   while @@fetch_status =0 \n";
            selectsql = selectsql + "   begin \n";
            selectsql = selectsql + "     set @tax1=0 \n";
            selectsql = selectsql + "     set @tax2 =0 \n";
            selectsql = selectsql + "     set @tax3=0 \n";
            selectsql = selectsql + "     set @tax4=0 \n";
            selectsql = selectsql + "     set @subTotal=@rate \n";
            selectsql = selectsql + "     Delete from #temp \n";
            selectsql = selectsql + "     declare @tmptax POS_TMP_TAX_TYPE \n";
            selectsql = selectsql + "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "     open taxm \n";
            selectsql = selectsql + "     fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "     while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "     begin \n";
            selectsql = selectsql + "       insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "       fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "     end \n";
            selectsql = selectsql + "     close taxm \n";
            selectsql = selectsql + "     deallocate taxm \n";
            selectsql = selectsql + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "           open taxd \n";
            selectsql = selectsql + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "           Begin \n";
            selectsql = selectsql + "               if @taxtype =0 \n";
            selectsql = selectsql + "                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "               else if @taxtype =1 \n";
            selectsql = selectsql + "                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "               else if @taxtype =3 \n";
            selectsql = selectsql + "                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "               Else \n";
            selectsql = selectsql + "                   set @tax4 =@tax4+@tax \n";
            selectsql = selectsql + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           End \n";
            selectsql = selectsql + "           Close taxd \n";
            selectsql = selectsql + "           Deallocate taxd \n";
            // The edited charge keeps its reference. Only its amounts, tax, remark, user and date
            // change.
            selectsql = selectsql + "     set @ORDNO =@trnrefno \n";
            selectsql = selectsql + "     set @dtt=(select getdate()) \n";
            selectsql = selectsql + "     declare @editno int  \n";
            // The current bill row is copied to FO_BILL_TRN_HIS under the next Edit_No before it
            // is overwritten.
            selectsql = selectsql + "     set @editno=(Select Max(Edit_No) from FO_BILL_TRN_HIS where TRN_REFNO=@trnrefno and Property_ID=@propertyid) \n";
            selectsql = selectsql + "     if @editno is null \n";
            selectsql = selectsql + "       set @editno=1 \n";
            selectsql = selectsql + "     else \n";
            selectsql = selectsql + "       set @editno=@editno+1 \n";
            // The history copy takes every row with this reference and property, while the update
            // below also requires TRN_Type to match the item's head.
            selectsql = selectsql + "     insert into FO_BILL_TRN_HIS(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Edit_No,Flag,Bill_No)select TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,@editno,Flag,Bill_No from FO_BILL_TRN where TRN_REFNO=@trnrefno and Property_ID=@propertyid  \n";
            // Status and bill number are not touched, so a cancelled charge edited here stays
            // cancelled and a billed one stays on its bill.
            selectsql = selectsql + "     update FO_BILL_TRN set Amount=@rate,Tax_STRU=@taxstru,DISC=@disc,CGST=@tax1,SGST=@tax2,IGST=@tax3,CESS=@tax4,REMARK=@ItemRem,UID=@uid,DT=@dt where TRN_REFNO=@trnrefno and Property_ID=@propertyid and TRN_Type=@itemcode \n";
            selectsql = selectsql + "     Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Summary Transaction',@itemcode + ' ' + str(@rate),@trnrefno,'Update')\n";
            selectsql = selectsql + "       declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            selectsql = selectsql + "       open taxtrn \n";
            selectsql = selectsql + "       declare @tottaxable money \n";
            selectsql = selectsql + "       declare @tottax money \n";
            // Old tax rows for the reference are deleted, and rows rebuilt from the new amounts
            // are inserted in their place.
            selectsql = selectsql + "       Delete from FO_TRN_TAX where TRN_REFNO=@trnrefno and Property_ID=@propertyid \n";
            selectsql = selectsql + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "       begin  \n";
            // The rebuilt tax rows keep the original reference and take the new date @dt.
            selectsql = selectsql + "           insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@ORDNO,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       end  \n";
            selectsql = selectsql + "       Close taxtrn  \n";
            selectsql = selectsql + "       deallocate taxtrn  \n";
            selectsql = selectsql + "     fetch next from item into @itemcode,@rate,@disc,@taxstru,@ItemRem \n";
            selectsql = selectsql + "   End \n";
            selectsql = selectsql + "   Close Item \n";
            selectsql = selectsql + "   deallocate Item \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            CreateProcedure("TransactionEdit", selectsql);
            // Cancels one charge by reference and leaves its FO_TRN_TAX rows in place.
            // FolioUpdate's item cursor skips charges with status 'C' when it recomputes bill
            // totals.
            selectsql = "create  procedure [dbo].[TransactionCancel](@propertyid int,@trnrefno nvarchar(20),@reason nvarchar(50),@uid nvarchar(10)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            // Cancelling a charge keeps the row with status 'C' and stores the reason as its
            // remark.
            selectsql = selectsql + " update FO_BILL_TRN set Status='C',Remark=@reason where TRN_RefNo=@trnrefno and Property_ID=@propertyid  \n";
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Summary Transaction Cancel',@reason,@trnrefno,'Cancel')\n";
            CreateProcedure("TransactionCancel", selectsql);
            // Blocks a room for a date range; BlockRoomDelete is the reverse step and sets the
            // room back to 'V'.
            selectsql = "create  procedure [dbo].[BlockRoom](@propertyid int,@roomno nvarchar(20),@blocktype nvarchar(20),@reason nvarchar(50),@dt datetime,@fromdate datetime,@todate datetime,@uid nvarchar(10),@resno nvarchar(20)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            // The room is set to 'B' in the room master and the block is recorded with its date
            // range and any reservation number.
            selectsql = selectsql + " update FO_ROOM_MST set Room_Status='B' where RoomNo=@roomno and Property_ID=@propertyid  \n";
            selectsql = selectsql + " insert into FO_Block_Room(Property_ID,Room_No,DT,From_Date,To_Date,UID,B_Type,Remark,RES_NO) values(@propertyid,@roomno,@dt,@fromdate,@todate,@uid,@blocktype,@reason,@resno)  \n";
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Room Block',@fromdate + ' '+ @todate,@roomno,'Block')\n";
            CreateProcedure("BlockRoom", selectsql);
            selectsql = "create  procedure [dbo].[BlockRoomDelete](@propertyid int,@roomno nvarchar(20),@uid nvarchar(10)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            // Removing a block sets the room to vacant and deletes every block row for that room.
            selectsql = selectsql + " update FO_ROOM_MST set Room_Status='V' where RoomNo=@roomno and Property_ID=@propertyid  \n";
            selectsql = selectsql + " Delete from FO_Block_Room where Property_ID=@propertyid and Room_No=@roomno  \n";
            // The log row has an empty remark, the room number as reference and type 'Delete'.
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Room Block','',@roomno,'Delete')\n";
            CreateProcedure("BlockRoomDelete", selectsql);
            // Checks out a registration. It recomputes each item's tax, splits items into bills by
            // folio, writes one bill master and its tax summary per bill, then frees the rooms.
            selectsql = "create  procedure [dbo].[Checkout](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly, @ORDNN nvarchar(100) output,@Status nvarchar(1),@remark nvarchar(50),@editmode nvarchar(1),@BillNo nvarchar(20),@folio int,@depdate datetime,@deptime datetime) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @ItemCode nvarchar(40),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            // #temp holds one item's tax lines at a time, for the per-code updates of FO_TRN_TAX.
            selectsql = selectsql + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            selectsql = selectsql + " DECLARE @ORDNO NVARCHAR(20) \n";
            // The table parameter is read-only, so it is copied to #TempData, whose Bill_No column
            // can then be set per item.
            selectsql = selectsql + " SELECT * INTO #TempData FROM @tmpitem \n";
            selectsql = selectsql + " declare @taxcode nvarchar(10) \n";
            selectsql = selectsql + " declare @taxtype int \n";
            selectsql = selectsql + " declare @taxper float \n";
            selectsql = selectsql + " declare @tax1 money \n";
            selectsql = selectsql + " declare @tax2 money \n";
            selectsql = selectsql + " declare @tax3 money \n";
            selectsql = selectsql + " declare @tax4 money \n";
            selectsql = selectsql + " declare @tax1tot money \n";
            selectsql = selectsql + " declare @tax2tot money \n";
            selectsql = selectsql + " declare @tax3tot money \n";
            selectsql = selectsql + " declare @tax4tot money \n";
            selectsql = selectsql + " declare @tax money \n";
            selectsql = selectsql + " declare @amt money \n";
            selectsql = selectsql + " declare @subTotal money \n";
            selectsql = selectsql + " declare @taxTmp int \n";
            selectsql = selectsql + " declare @taxTyp nvarchar(1) \n";
            selectsql = selectsql + " DECLARE @SN INT \n";
            selectsql = selectsql + " DECLARE @dtt datetime \n";
            selectsql = selectsql + " DECLARE @ItemRem nvarchar(50) \n";
            selectsql = selectsql + " declare @Discount money \n";
            selectsql = selectsql + " declare @BillAmt float \n";
            selectsql = selectsql + " declare @housekeeping bit \n";
            selectsql = selectsql + " declare @Bills int \n";
            selectsql = selectsql + " declare @tmpBillNo nvarchar(20) \n";
            // House_Keeping decides whether each room of the registration gets a housekeeping
            // entry dated @dt after checkout.
            selectsql = selectsql + " set @housekeeping =(select House_Keeping from FO_Config ) \n";
            selectsql = selectsql + " begin tran \n";
            selectsql = selectsql + " set @ORDNN ='' \n";
            // The chosen folio is saved on the header first, inside the transaction, so
            // FolioUpdate and later reads work from the same split.
            selectsql = selectsql + " update FO_Checkin set Folio=@folio where GR_No=@regno \n";
            // In edit mode the bill number passed in is kept and its old master and tax rows are
            // removed before being rebuilt. Otherwise the next number is taken from FO_Config.
            selectsql = selectsql + "   if @editmode='y' \n";
            selectsql = selectsql + "   begin \n";
            selectsql = selectsql + "       Delete from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid \n";
            selectsql = selectsql + "       Delete from FO_BILL_Tax where Bill_No=@BillNo  and Property_ID=@propertyid  \n";
            selectsql = selectsql + "   end \n";
            selectsql = selectsql + "   else \n";
            // Bill_No from FO_Config becomes the main bill number; any split bills are derived
            // from it.
            selectsql = selectsql + "       set @BillNo =(select Bill_No from FO_Config where Property_id =@propertyid) \n";
            // No is the folio's bill count. A folio that isn't found leaves @Bills null, the test
            // below is not true, and the prefix path runs.
            selectsql = selectsql + "   set @Bills=(Select No from FO_Folio_Master where ID=@folio) \n";
            selectsql = selectsql + "   set @subTotal=0 \n";
            selectsql = selectsql + "   set @BillAmt=0 \n";
            selectsql = selectsql + "   set @Discount=0 \n";
            selectsql = selectsql + "   set @tax1tot=0 \n";
            selectsql = selectsql + "   set @tax2tot=0 \n";
            selectsql = selectsql + "   set @tax3tot=0 \n";
            selectsql = selectsql + "   set @tax4tot=0 \n";
            selectsql = selectsql + "   set @tax4tot=0 \n";
            // A folio with one bill puts every item on the main bill number.
            selectsql = selectsql + "   if @Bills=1 \n";
            // With a single bill, every item goes to @BillNo and exactly one master is written
            // below.
            selectsql = selectsql + "       update #TempData set Bill_No=@BillNo \n";
            selectsql = selectsql + "   else  \n";
            selectsql = selectsql + "   Begin \n";
            selectsql = selectsql + "       declare @prefix nvarchar(5) \n";
            selectsql = selectsql + "       declare @hd int \n";
            // Each folio detail maps one head code (Head) to a bill-number prefix. The updates run
            // one detail at a time, so an item whose head appears in two details ends with the
            // prefix of the later one.
            selectsql = selectsql + "       declare billcursor cursor for select Prefix,Head from fo_folio_Detail where id=@folio \n";
            selectsql = selectsql + "       open billcursor \n";
            selectsql = selectsql + "       fetch next from billcursor into @prefix,@hd \n";
            selectsql = selectsql + "       while @@fetch_status =0 \n";
            selectsql = selectsql + "       begin \n";
            // Under a multi-bill folio, items whose head matches a folio detail get the main
            // number plus that head's prefix; "B100" with prefix "F" becomes "B100F". Other items
            // keep the Bill_No they came with.
            selectsql = selectsql + "           update #TempData set Bill_No=@BillNo+@prefix where ITEMID=@hd  \n";
            selectsql = selectsql + "           fetch next from billcursor into @prefix,@hd \n";
            selectsql = selectsql + "       end \n";
            selectsql = selectsql + "       close billcursor \n";
            selectsql = selectsql + "       deallocate billcursor \n";
            selectsql = selectsql + "   End \n";
            // One bill master is written per distinct bill number among the items; with a
            // single-bill folio that is just @BillNo.
            selectsql = selectsql + "   declare billdistinct cursor for Select distinct Bill_No from #TempData \n";
            selectsql = selectsql + "   open billdistinct \n";
            selectsql = selectsql + "   fetch next from billdistinct into @tmpBillNo \n";
            selectsql = selectsql + "   while @@fetch_status =0 \n";
            selectsql = selectsql + "   Begin \n";
            // The totals restart for each bill, so each master sums only its own items.
            selectsql = selectsql + "       set @subTotal=0 \n";
            selectsql = selectsql + "       set @BillAmt=0 \n";
            selectsql = selectsql + "       set @Discount=0 \n";
            selectsql = selectsql + "       set @tax1tot=0 \n";
            selectsql = selectsql + "       set @tax2tot=0 \n";
            selectsql = selectsql + "       set @tax3tot=0 \n";
            selectsql = selectsql + "       set @tax4tot=0 \n";
            selectsql = selectsql + "       set @tax4tot=0 \n";
            selectsql = selectsql + "       declare item  cursor \n";
            selectsql = selectsql + "       for \n";
            // Items are picked by their bill number. ORD_NO is the reference of the FO_BILL_TRN
            // row each item stands for, used to update that row and its tax lines.
            selectsql = selectsql + "       (select  ITEMID,ITEM_RATE,DISC,taxID,ORD_NO  from #TempData where Bill_No=@tmpBillNo) \n";
            selectsql = selectsql + "       open item \n";
            selectsql = selectsql + "       fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            selectsql = selectsql + "       while @@fetch_status =0 \n";
            selectsql = selectsql + "       begin \n";
            selectsql = selectsql + "           Delete  #temp \n";
            selectsql = selectsql + "           set @tax1=0 \n";
            selectsql = selectsql + "           set @tax2 =0 \n";
            selectsql = selectsql + "           set @tax3=0 \n";
            selectsql = selectsql + "           set @tax4=0 \n";
            selectsql = selectsql + "           declare @tmptax POS_TMP_TAX_TYPE \n";
            selectsql = selectsql + "           declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "           open taxm \n";
            selectsql = selectsql + "           fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "           begin \n";
            selectsql = selectsql + "               insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "               fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "           end \n";
            selectsql = selectsql + "           close taxm \n";
            selectsql = selectsql + "           deallocate taxm \n";
            selectsql = selectsql + "           Delete from #temp \n";
            selectsql = selectsql + "           set @subTotal=@rate \n";
            // The discount is accumulated as an amount: rate 1000 at 10 percent adds 100.
            selectsql = selectsql + "           set @Discount=@Discount+@rate*@disc/100 \n";
            selectsql = selectsql + "           set @tax1 = 0 \n";
            selectsql = selectsql + "           set @tax2 = 0 \n";
            selectsql = selectsql + "           set @tax3 = 0 \n";
            selectsql = selectsql + "           set @tax4 = 0 \n";
            selectsql = selectsql + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "           open taxd \n";
            selectsql = selectsql + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "           Begin \n";
            selectsql = selectsql + "               if @taxtype =0 \n";
            selectsql = selectsql + "                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "               else if @taxtype =1 \n";
            selectsql = selectsql + "                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "               else if @taxtype =3 \n";
            selectsql = selectsql + "                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "               Else \n";
            selectsql = selectsql + "                   set @tax4 =@tax4+@tax \n";
            selectsql = selectsql + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           End \n";
            selectsql = selectsql + "           Close taxd \n";
            selectsql = selectsql + "           Deallocate taxd \n";
            // Each item's taxes are added to the bill's totals by bucket: CGST of 45 and 30 on two
            // items gives the bill a CGST of 75.
            selectsql = selectsql + "           set @tax1tot=@tax1tot+@tax1 \n";
            selectsql = selectsql + "           set @tax2tot=@tax2tot+@tax2 \n";
            selectsql = selectsql + "           set @tax3tot=@tax3tot+@tax3 \n";
            selectsql = selectsql + "           set @tax4tot=@tax4tot+@tax4 \n";
            // Bill total per item = rate − discount + all taxes. Rate 1000, 10 percent discount
            // and 90 tax add 990.
            selectsql = selectsql + "           set @BillAmt=@BillAmt+@rate-@rate*@disc/100+@tax1+@tax2+@tax3+@TAX4 \n";
            // The charge row receives the recomputed taxes and the bill number it falls under.
            selectsql = selectsql + "           Update FO_BILL_TRN set DISC=@disc,CGST=@tax1,SGST=@tax2,IGST=@tax3,CESS=@TAX4,Bill_No=@tmpBillNo where TRN_REFNo=@ORDNO \n";
            // Tax lines are grouped by code only here, where the posting procedures group them by
            // code and rate.
            selectsql = selectsql + "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
            selectsql = selectsql + "           open taxtrn \n";
            selectsql = selectsql + "           declare @tottaxable money \n";
            selectsql = selectsql + "           declare @tottax money \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "           begin  \n";
            // Existing FO_TRN_TAX rows for the charge are updated per tax code. No new tax rows
            // are added here.
            selectsql = selectsql + "                   update  FO_TRN_TAX set TAXONAMT=@tottaxable,TAXAMT=@tottax where taxcode=@taxcode and trn_refno=@ORDNO \n";
            selectsql = selectsql + "                   fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            selectsql = selectsql + "           end  \n";
            selectsql = selectsql + "           Close taxtrn  \n";
            selectsql = selectsql + "           deallocate taxtrn  \n";
            selectsql = selectsql + "           fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            selectsql = selectsql + "       End \n";
            selectsql = selectsql + "       Close Item \n";
            selectsql = selectsql + "       deallocate Item \n";
            selectsql = selectsql + "       set @dtt=(select getdate()) \n";
            // Any bill other than the main one records the main bill number in Main_Bill_No. The
            // main bill stores it empty.
            selectsql = selectsql + "       if @tmpBillNo<>@BillNo \n";
            // Amount is the total rounded to whole units and Total keeps the exact value, e.g.
            // 1180.40 gives Amount 1180 and Total 1180.40.
            selectsql = selectsql + "           insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food,Main_Bill_No)VALUES(@tmpBillNo,@regno,@DT,round(@BillAmt,0),@Discount,@Status,@tax1tot,@tax2tot,@tax3tot,@tax4tot,@remark,@propertyid,@uid,@dtt,@BillAmt,0,0,@BillNo) \n";
            selectsql = selectsql + "       else \n";
            selectsql = selectsql + "           insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food,Main_Bill_No)VALUES(@tmpBillNo,@regno,@DT,round(@BillAmt,0),@Discount,@Status,@tax1tot,@tax2tot,@tax3tot,@tax4tot,@remark,@propertyid,@uid,@dtt,@BillAmt,0,0,'') \n";
            // The log's TRN column is 'Checkout ' followed by @editmode, so new and edited
            // checkouts show as 'Checkout n' and 'Checkout y'.
            selectsql = selectsql + "       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkout ' +@editmode,@regno+ ' '+ str(@BillAmt),@tmpBillNo,'Update')\n";
            // The bill's tax summary is summed from the tax rows of the charges now carrying this
            // bill number.
            selectsql = selectsql + "       declare taxtrn cursor for select taxcode,sum(TaxOnAmt),sum(TaxAmt),taxper from FO_TRN_TAX where TRN_RefNo in(Select Trn_refNo from FO_Bill_Trn where reg_No=@regno and Bill_No=@tmpBillNo) group by taxcode,taxper \n";
            selectsql = selectsql + "       open taxtrn \n";
            selectsql = selectsql + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "       begin  \n";
            // Each summary row takes the bill number, the date @dt and the summed taxable amount
            // and tax for one code and rate.
            selectsql = selectsql + "           insert into  FO_BILL_TAX(Property_ID,Bill_No,DT,TaxCode,TaxOnAmt,TaxAmt,Taxper) values(@propertyid,@tmpBillNo,@dt,@taxcode,@tottaxable,@tottax,@taxper) \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       end  \n";
            selectsql = selectsql + "       Close taxtrn  \n";
            selectsql = selectsql + "       deallocate taxtrn  \n";
            selectsql = selectsql + "       fetch next from billdistinct into @tmpBillNo \n";
            selectsql = selectsql + "   end \n";
            selectsql = selectsql + "   Close billdistinct  \n";
            selectsql = selectsql + "   deallocate billdistinct  \n";
            // The main bill number is returned, even when split bills were also written.
            selectsql = selectsql + "       set @ORDNN=@BillNo  \n";
            // The header gets the main bill number, status 'O', the departure date and time, and
            // the checkout user in CO_UID.
            selectsql = selectsql + "       update FO_Checkin set Bill_No=@BillNo,Status='O',DEP_Date=@depdate,Dep_Time=@deptime,CO_UID=@uid where GR_No=@regno and Property_ID =@propertyid \n";
            // Rooms are found through the registration's detail rows and set to 'V' in one
            // statement.
            selectsql = selectsql + "     update FO_Room_Mst set Room_Status='V' where RoomNo in(select Room_No from FO_Checkin_Detail where GR_No=@regno and Property_ID =@propertyid) and Property_ID =@propertyid \n";
            // All receipts of the registration are tagged with the main bill number.
            selectsql = selectsql + "     update FO_REC_TRN set Bill_No=@BillNo where GR_No=@regno and Property_ID =@propertyid \n";
            selectsql = selectsql + "    if @housekeeping='true' \n";
            selectsql = selectsql + "    begin \n";
            selectsql = selectsql + "       declare @roomhouse nvarchar(20)  \n";
            selectsql = selectsql + "       declare house cursor for Select Room_No from FO_Checkin_Detail where GR_No=@regno and Property_ID =@propertyid \n";
            selectsql = selectsql + "       open house \n";
            selectsql = selectsql + "       fetch next from house into @roomhouse \n";
            selectsql = selectsql + "       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "       begin  \n";
            // Each entry is dated @dt with status 'D', the status NextDateSave writes for the
            // following day.
            selectsql = selectsql + "           insert into FO_HouseKeeping_Detail(Property_ID,Room_No,DT,STS,Cleaner,Remark) values(@propertyid,@roomhouse,@dt,'D','','') \n";
            selectsql = selectsql + "           fetch next from house into @roomhouse \n";
            selectsql = selectsql + "       end  \n";
            selectsql = selectsql + "       close house  \n";
            selectsql = selectsql + "       deallocate house  \n";
            selectsql = selectsql + "     end  \n";
            // Only rooms still 'I' are marked checked out, so rooms already departed keep their
            // own departure date and time.
            selectsql = selectsql + "     update FO_Checkin_Detail set Status='O',Dep_Date=@depdate,Dep_Time=@deptime where GR_No=@regno and Property_ID =@propertyid and Status='I' \n";
            // FO_Config.Bill_No is advanced only for a new checkout, since edits reuse their
            // number.
            selectsql = selectsql + "     if @editmode='n' \n";
            selectsql = selectsql + "     begin \n";
            selectsql = selectsql + "       set @BillNo = (select dbo.OrderNo(@BillNo))  \n";
            selectsql = selectsql + "       update FO_Config set Bill_No=@BillNo where Property_ID =@propertyid \n";
            selectsql = selectsql + "    end \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            selectsql = selectsql + " select @ORDNN \n";
            CreateProcedure("Checkout", selectsql);
            // Rebuilds one bill after checkout: recomputes item taxes, replaces the bill master
            // and tax summary, and updates the guest, stay dates and the given room's details.
            selectsql = "create  procedure [dbo].[CheckoutModify](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly,@Status nvarchar(1),@remark nvarchar(50),@editmode nvarchar(1),@BillNo nvarchar(20),@mealplan nvarchar(20),@adult int,@minor int,@compid int,@arrdate datetime,@depdate datetime,@arrtime datetime,@deptime datetime,@title nvarchar(20),@guestname nvarchar(40),@guestadd1 nvarchar(50),@guestadd2 nvarchar(50),@nationality nvarchar(10),@guestid nvarchar(20)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @ItemCode nvarchar(40),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            selectsql = selectsql + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            selectsql = selectsql + " DECLARE @ORDNO NVARCHAR(20) \n";
            selectsql = selectsql + " declare @taxcode nvarchar(10) \n";
            selectsql = selectsql + " declare @taxtype int \n";
            selectsql = selectsql + " declare @taxper float \n";
            selectsql = selectsql + " declare @tax1 money \n";
            selectsql = selectsql + " declare @tax2 money \n";
            selectsql = selectsql + " declare @tax3 money \n";
            selectsql = selectsql + " declare @tax4 money \n";
            selectsql = selectsql + " declare @tax1tot money \n";
            selectsql = selectsql + " declare @tax2tot money \n";
            selectsql = selectsql + " declare @tax3tot money \n";
            selectsql = selectsql + " declare @tax4tot money \n";
            selectsql = selectsql + " declare @tax money \n";
            selectsql = selectsql + " declare @amt money \n";
            selectsql = selectsql + " declare @subTotal money \n";
            selectsql = selectsql + " declare @taxTmp int \n";
            selectsql = selectsql + " declare @taxTyp nvarchar(1) \n";
            selectsql = selectsql + " DECLARE @SN INT \n";
            selectsql = selectsql + " DECLARE @dtt datetime \n";
            selectsql = selectsql + " DECLARE @ItemRem nvarchar(50) \n";
            selectsql = selectsql + " declare @Discount money \n";
            selectsql = selectsql + " declare @BillAmt float \n";
            selectsql = selectsql + " declare @housekeeping bit \n";
            selectsql = selectsql + " set @housekeeping =(select House_Keeping from FO_Config ) \n";
            selectsql = selectsql + " begin tran \n";
            // The guest is updated by the ID passed in, before any bill work.
            selectsql = selectsql + "   update pos_guest set Title=@title,GuestName=@guestname,Address_Line1=@guestadd1,Address_Line2=@guestadd2,Nationality=@nationality where ID=@guestid \n";
            selectsql = selectsql + "   set @subTotal=0 \n";
            selectsql = selectsql + "   set @BillAmt=0 \n";
            selectsql = selectsql + "   set @Discount=0 \n";
            selectsql = selectsql + "   set @tax1tot=0 \n";
            selectsql = selectsql + "   set @tax2tot=0 \n";
            selectsql = selectsql + "   set @tax3tot=0 \n";
            selectsql = selectsql + "   set @tax4tot=0 \n";
            selectsql = selectsql + "   declare item  cursor \n";
            selectsql = selectsql + "   for \n";
            // Items come straight from the table parameter. No folio split is applied, and the
            // update below leaves each charge's bill number as it is.
            selectsql = selectsql + "   (select  ITEMID,ITEM_RATE,DISC,taxID,ORD_NO  from @tmpitem) \n";
            selectsql = selectsql + "   open item \n";
            selectsql = selectsql + "   fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            selectsql = selectsql + "   while @@fetch_status =0 \n";
            selectsql = selectsql + "   begin \n";
            selectsql = selectsql + "     Delete  #temp \n";
            selectsql = selectsql + "     set @tax1=0 \n";
            selectsql = selectsql + "     set @tax2 =0 \n";
            selectsql = selectsql + "     set @tax3=0 \n";
            selectsql = selectsql + "     set @tax4=0 \n";
            selectsql = selectsql + "     declare @tmptax POS_TMP_TAX_TYPE \n";
            selectsql = selectsql + "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "     open taxm \n";
            selectsql = selectsql + "     fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "     while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "     begin \n";
            selectsql = selectsql + "       insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "       fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "     end \n";
            selectsql = selectsql + "     close taxm \n";
            selectsql = selectsql + "     deallocate taxm \n";
            selectsql = selectsql + "     Delete from #temp \n";
            selectsql = selectsql + "     set @subTotal=@rate \n";
            selectsql = selectsql + "     set @Discount=@Discount+@rate*@disc/100 \n";
            selectsql = selectsql + "     set @tax1 = 0 \n";
            selectsql = selectsql + "     set @tax2 = 0 \n";
            selectsql = selectsql + "     set @tax3 = 0 \n";
            selectsql = selectsql + "     set @tax4 = 0 \n";
            selectsql = selectsql + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "           open taxd \n";
            selectsql = selectsql + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "           Begin \n";
            selectsql = selectsql + "               if @taxtype =0 \n";
            selectsql = selectsql + "                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "               else if @taxtype =1 \n";
            selectsql = selectsql + "                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "               else if @taxtype =3 \n";
            selectsql = selectsql + "                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "               Else \n";
            selectsql = selectsql + "                   set @tax4 =@tax4+@tax \n";
            selectsql = selectsql + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           End \n";
            selectsql = selectsql + "           Close taxd \n";
            selectsql = selectsql + "           Deallocate taxd \n";
            selectsql = selectsql + "               set @tax1tot=@tax1tot+@tax1 \n";
            selectsql = selectsql + "               set @tax2tot=@tax2tot+@tax2 \n";
            selectsql = selectsql + "               set @tax3tot=@tax3tot+@tax3 \n";
            selectsql = selectsql + "               set @tax4tot=@tax4tot+@tax4 \n";
            // Same formula as Checkout: a rate of 500 with no discount and 60 tax adds 560 to the
            // bill.
            selectsql = selectsql + "           set @BillAmt=@BillAmt+@rate-@rate*@disc/100+@tax1+@tax2+@tax3+@TAX4 \n";
            selectsql = selectsql + "           Update FO_BILL_TRN set DISC=@disc,CGST=@tax1,SGST=@tax2,IGST=@tax3,CESS=@TAX4 where TRN_REFNo=@ORDNO \n";
            selectsql = selectsql + "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
            selectsql = selectsql + "       open taxtrn \n";
            selectsql = selectsql + "       declare @tottaxable money \n";
            selectsql = selectsql + "       declare @tottax money \n";
            selectsql = selectsql + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            selectsql = selectsql + "       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "       begin  \n";
            selectsql = selectsql + "           update  FO_TRN_TAX set TAXONAMT=@tottaxable,TAXAMT=@tottax where taxcode=@taxcode and trn_refno=@ORDNO \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            selectsql = selectsql + "       end  \n";
            selectsql = selectsql + "       Close taxtrn  \n";
            selectsql = selectsql + "       deallocate taxtrn  \n";
            selectsql = selectsql + "     fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            selectsql = selectsql + "   End \n";
            selectsql = selectsql + "   Close Item \n";
            selectsql = selectsql + "   deallocate Item \n";
            selectsql = selectsql + "   declare @IsSplit bit \n";
            selectsql = selectsql + "   declare @IsFood bit  \n";
            // The split and food flags are read before the old master is deleted so the rebuilt
            // master keeps them.
            selectsql = selectsql + "   set @IsSplit =(Select IS_Split from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid)  \n";
            selectsql = selectsql + "   set @IsFood =(Select IS_Food from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid)  \n";
            selectsql = selectsql + "   Delete from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid \n";
            selectsql = selectsql + "   Delete from FO_BILL_Tax where Bill_No=@BillNo  and Property_ID=@propertyid  \n";
            selectsql = selectsql + "   set @dtt=(select getdate()) \n";
            // The rebuilt master keeps the bill number and the split and food flags read above.
            // Main_Bill_No isn't in the column list, so this insert sets no value for it.
            selectsql = selectsql + "   insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food)VALUES(@BillNo,@regno,@DT,round(@BillAmt,0),@Discount,@Status,@tax1tot,@tax2tot,@tax3tot,@tax4tot,@remark,@propertyid,@uid,@dtt,@BillAmt,@IsSplit,@IsFood) \n";
            selectsql = selectsql + "   Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkout Modify',@regno+ ' '+ str(@BillAmt),@BillNo,'Update')\n";
            // The tax summary is taken from the charges of the registration under this bill
            // number.
            selectsql = selectsql + "   declare taxtrn cursor for select taxcode,sum(TaxOnAmt),sum(TaxAmt),taxper from FO_TRN_TAX where TRN_RefNo in(Select Trn_refNo from FO_Bill_Trn where reg_No=@regno and Bill_No=@BillNo) group by taxcode,taxper \n";
            selectsql = selectsql + "       open taxtrn \n";
            selectsql = selectsql + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "       begin  \n";
            selectsql = selectsql + "           insert into  FO_BILL_TAX(Property_ID,Bill_No,DT,TaxCode,TaxOnAmt,TaxAmt,Taxper) values(@propertyid,@BillNo,@dt,@taxcode,@tottaxable,@tottax,@taxper) \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       end  \n";
            selectsql = selectsql + "       Close taxtrn  \n";
            selectsql = selectsql + "       deallocate taxtrn  \n";
            // The header's arrival and departure are replaced by the values passed in, and its
            // status is set to 'O'.
            selectsql = selectsql + "     update FO_Checkin set Bill_No=@BillNo,Status='O',Arrival_Date=@arrdate,Arrival_Time=@arrtime,DEP_Date=@depdate,Dep_Time=@deptime where GR_No=@regno and Property_ID =@propertyid \n";
            selectsql = selectsql + "     update FO_REC_TRN set Bill_No=@BillNo where GR_No=@regno and Property_ID =@propertyid \n";
            // Only the room in @ROOM gets the new dates, occupancy, meal plan and company; other
            // rooms keep theirs.
            selectsql = selectsql + "     update FO_Checkin_Detail set Status='O',Dep_Date=@depdate,Arr_Date=@arrdate,Arr_Time=@arrtime,Dep_Time=@deptime,Adult=@Adult,Minor=@minor,Meal_Plan=@mealplan,CompID=@compid where Room_No=@ROOM and GR_No=@regno and Property_ID =@propertyid \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            CreateProcedure("CheckoutModify", selectsql);
            // Deletes all front-office data of a property whose DT falls inside the range, both
            // ends included, and logs the reset under ref 'INIT'.
            selectsql = "create procedure FOIDP(@propertyid int,@fdt datetime,@tdt datetime,@uid nvarchar(10)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as \n";
            selectsql = selectsql + "      Begin \n";
            // Each table is filtered on its own DT column and the property, with both ends of the
            // range included, so linked rows in different tables are removed only where their own
            // date falls inside the range.
            selectsql = selectsql + "          Delete from FO_BILL_MST  where  DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Delete from FO_BILL_TAX  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid \n";
            selectsql = selectsql + "          Delete from FO_BILL_TRN  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid \n";
            selectsql = selectsql + "          Delete from FO_CHECKIN  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid \n";
            selectsql = selectsql + "          Delete from FO_CHECKIN_Detail where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Delete from FO_CHECKIN_Pax_Detail where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Delete from FO_REC_TRN  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Delete from FO_TRN_TAX  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Delete from FO_Reservation  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Delete from FO_Reservation_Detail  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Delete from FO_Transfer_Room  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Initialize',@fdt+ ' '+ @tdt,'INIT','Delete')\n";
            selectsql = selectsql + "      end \n";
            CreateProcedure("FOIDP", selectsql);
            // Cancelling a check-in keeps every row with status 'C'. Charges and receipts are
            // cancelled with it and its rooms become vacant.
            selectsql = "create procedure CheckinCancel(@propertyid int,@regno nvarchar(10),@uid nvarchar(10),@reason nvarchar(50)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as \n";
            selectsql = selectsql + "      Begin \n";
            selectsql = selectsql + "          Update FO_Checkin set Status='C',Remark=@reason where  Gr_No=@regno and Property_ID=@propertyid \n";
            selectsql = selectsql + "          Update FO_Checkin_Detail set Status='C'  where GR_No=@regno  and Property_ID=@propertyid \n";
            // Every charge of the registration is cancelled and gets the reason as remark, whether
            // it was posted automatically or by hand.
            selectsql = selectsql + "          Update FO_BILL_TRN Set Status='C',Remark=@reason  where Reg_No=@regno  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Update FO_REC_TRN set Status='C',Remark=@reason  where GR_No=@regno  and Property_ID=@propertyid \n";
            selectsql = selectsql + "          declare @roomno nvarchar(20) \n";
            // The cursor doesn't filter on status, so the rooms just set to 'C' are still found
            // and every room of the registration is set vacant.
            selectsql = selectsql + "          declare item cursor for (select Room_No from FO_Checkin_Detail where GR_No=@regno  and Property_ID=@propertyid) \n";
            selectsql = selectsql + "          open item \n";
            selectsql = selectsql + "          fetch next from item into @roomno \n";
            selectsql = selectsql + "          while @@fetch_status =0 \n";
            selectsql = selectsql + "          begin \n";
            selectsql = selectsql + "               Update FO_ROOM_MST set Room_Status='V' where RoomNo=@roomno  and Property_ID=@propertyid\n";
            selectsql = selectsql + "               fetch next from item into @roomno \n";
            selectsql = selectsql + "          end \n";
            selectsql = selectsql + "          close item \n";
            selectsql = selectsql + "          deallocate item \n";
            selectsql = selectsql + "          Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkin',@reason,@regno,'Cancel')\n";
            selectsql = selectsql + "      end \n";
            CreateProcedure("CheckinCancel", selectsql);
            // Merges one registration into another. Room rows are copied to the target with SNs
            // continuing after its highest, the source is cancelled, and its charges and receipts
            // are moved over.
            selectsql = "create procedure CheckinMerge(@propertyid int,@fromregno nvarchar(20),@toregno nvarchar(20),@uid nvarchar(10),@reason nvarchar(50)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as \n";
            selectsql = selectsql + "      Begin \n";
            selectsql = selectsql + "          declare @roomno nvarchar(20) \n";
            selectsql = selectsql + "          declare @DT datetime \n";
            selectsql = selectsql + "          declare @mealplan nvarchar(5) \n";
            selectsql = selectsql + "          declare @adult int \n";
            selectsql = selectsql + "          declare @minor int \n";
            selectsql = selectsql + "          declare @Arrdate datetime \n";
            selectsql = selectsql + "          declare @ArrTime datetime \n";
            selectsql = selectsql + "          declare @ExpDate datetime \n";
            selectsql = selectsql + "          declare @tariff float \n";
            selectsql = selectsql + "          declare @sttariff float \n";
            selectsql = selectsql + "          declare @extrabed float \n";
            selectsql = selectsql + "          declare @taxstru nvarchar(10) \n";
            selectsql = selectsql + "          declare @disc float \n";
            selectsql = selectsql + "          declare @guestid nvarchar(15) \n";
            selectsql = selectsql + "          declare @compid nvarchar(15) \n";
            selectsql = selectsql + "          declare @sn int \n";
            selectsql = selectsql + "          declare @status nvarchar(1) \n";
            // The target with no rooms starts at SN 1; one whose highest SN is 3 gets the copied
            // rooms from 4.
            selectsql = selectsql + "          set @sn=(select max(sn) from FO_Checkin_Detail where GR_No=@toregno  and Property_ID=@propertyid) \n";
            selectsql = selectsql + "          if @sn is null \n";
            selectsql = selectsql + "               set @sn=1 \n";
            selectsql = selectsql + "          else \n";
            selectsql = selectsql + "               set @sn=@sn+1 \n";
            selectsql = selectsql + "          Update FO_Checkin set Status='C',Remark=@reason where  Gr_No=@fromregno and Property_ID=@propertyid \n";
            // Source rooms are copied with their own date, tariffs, tax, discount, guest, company,
            // status and stay dates; only GR_No and SN change.
            selectsql = selectsql + "          declare item cursor for (select DT,Room_No,Meal_Plan,Adult,Minor,Tariff,ST_Tariff,Extra_Bed,Tax_Stru,Disc,GuestID,COMPID,Status,Arr_Date,Arr_Time,Exp_Date from FO_Checkin_Detail where GR_No=@fromregno  and Property_ID=@propertyid) \n";
            selectsql = selectsql + "          open item \n";
            selectsql = selectsql + "          fetch next from item into @dt,@roomno,@mealplan,@adult,@minor,@tariff,@sttariff,@extrabed,@taxstru,@disc,@guestid,@compid,@status,@ArrDate,@ArrTime,@expDate \n";
            selectsql = selectsql + "          while @@fetch_status =0 \n";
            selectsql = selectsql + "          begin \n";
            selectsql = selectsql + "               insert into FO_Checkin_Detail(GR_NO,DT,Room_No,Meal_Plan,Adult,Minor,Tariff,ST_Tariff,Extra_Bed,Tax_Stru,Disc,GuestID,Compid,Property_ID,SN,Status,Arr_Date,Arr_Time,Exp_Date) values(@toregno,@dt,@roomno,@mealplan,@adult,@minor,@tariff,@sttariff,@extrabed,@taxstru,@disc,@guestid,@compid,@propertyid,@sn,@status,@ArrDate,@ArrTime,@expDate) \n";
            selectsql = selectsql + "               set @sn=@sn+1 \n";
            selectsql = selectsql + "               fetch next from item into @dt,@roomno,@mealplan,@adult,@minor,@tariff,@sttariff,@extrabed,@taxstru,@disc,@guestid,@compid,@status,@ArrDate,@ArrTime,@expDate \n";
            selectsql = selectsql + "          end \n";
            selectsql = selectsql + "          close item \n";
            selectsql = selectsql + "          deallocate item \n";
            // The originals stay under the source number, marked 'C', once their copies exist
            // under the target.
            selectsql = selectsql + "          Update FO_Checkin_Detail set Status='C' where GR_No=@fromregno  and Property_ID=@propertyid \n";
            // Charges and receipts move by changing their registration number, and their remarks
            // are replaced by the merge reason.
            selectsql = selectsql + "          Update FO_BILL_TRN Set Reg_No=@toregno,Remark=@reason  where Reg_No=@fromregno  and Property_ID=@propertyid\n";
            selectsql = selectsql + "          Update FO_REC_TRN set GR_No=@toregno,Remark=@reason  where GR_No=@fromregno  and Property_ID=@propertyid \n";
            // The log type is 'Cancel', and its reference joins the source and target numbers with
            // a space.
            selectsql = selectsql + "          Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Merge Checkin',@reason,@fromregno + ' ' +@toregno,'Cancel')\n";
            selectsql = selectsql + "      end \n";
            CreateProcedure("CheckinMerge", selectsql);
            // Undoing a checkout reopens the stay, deletes split bills that point to the main
            // bill, cancels the main bill and sets the rooms occupied again.
            selectsql = "create procedure UndoCheckout(@propertyid int,@regno nvarchar(20),@BillNo nvarchar(20),@uid nvarchar(10),@reason nvarchar(50)) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as \n";
            selectsql = selectsql + "      Begin \n";
            // The header goes back to 'I' with no departure and an empty bill number, the state
            // Checkin leaves it in.
            selectsql = selectsql + "          Update FO_Checkin set Status='I',Dep_Date=null,Dep_Time=null,Bill_No='' where  Gr_No=@regno and Property_ID=@propertyid \n";
            // Every room row of the registration is reopened and its departure cleared.
            selectsql = selectsql + "          Update FO_Checkin_Detail set Status='I',Dep_Date=null,Dep_Time=null where  Gr_No=@regno and Property_ID=@propertyid \n";
            // Split bills are identified by Main_Bill_No and deleted outright, while the main bill
            // is kept with status 'C'.
            selectsql = selectsql + "          Delete From FO_Bill_Mst where Main_Bill_No=@BillNo \n";
            // The main bill keeps its number and amounts but takes status 'C', the undo reason and
            // the user. The charges keep that Bill_No.
            selectsql = selectsql + "          Update  FO_Bill_Mst set Status='C',Remark=@reason,UID=@uid where Bill_No=@BillNo \n";
            selectsql = selectsql + "          declare @roomno nvarchar(20) \n";
            selectsql = selectsql + "          declare item cursor for (select Room_No from FO_Checkin_Detail where GR_No=@regno  and Property_ID=@propertyid) \n";
            selectsql = selectsql + "          open item \n";
            selectsql = selectsql + "          fetch next from item into @roomno \n";
            selectsql = selectsql + "          while @@fetch_status =0 \n";
            selectsql = selectsql + "          begin \n";
            // Rooms go back to 'O' one by one through a cursor over the registration's detail
            // rows.
            selectsql = selectsql + "               Update FO_ROOM_MST set Room_Status='O' where RoomNo=@roomno  and Property_ID=@propertyid\n";
            selectsql = selectsql + "               fetch next from item into @roomno \n";
            selectsql = selectsql + "          end \n";
            selectsql = selectsql + "          close item \n";
            selectsql = selectsql + "          deallocate item \n";
            selectsql = selectsql + "          Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Undo Checkout',@reason,@regno + ' ' +@BillNo,'Undo')\n";
            selectsql = selectsql + "      end \n";
            CreateProcedure("UndoCheckout", selectsql);
            // Saves a reservation with its room-type lines. An edit deletes and rewrites it under
            // the same number; a new reservation takes FO_Config.Res_No.
            selectsql = "Create Procedure [dbo].[ReservationSave](@propertyid int,@dt datetime,@ResNo NVARCHAR(20),@uid nvarchar(10),@status nvarchar(1),@title nvarchar(10),@guestid nvarchar(12),@guestname nvarchar(40),@company nvarchar(12),@address1 nvarchar(50),@address2 nvarchar(50),@agent nvarchar(12),@city nvarchar(10),@state nvarchar(10),@country nvarchar(10),@nationality nvarchar(10),@email nvarchar(50),@phone nvarchar(12),@ratetype nvarchar(20),@taxstru nvarchar(10),@lddisc nvarchar(10),@fddisc nvarchar(10),@remark nvarchar(50),@arrdate datetime,@depdate datetime,@arrtime datetime,@deptime datetime,@advance float,@settmode nvarchar(10),@settremark nvarchar(50),@editmode nvarchar(1),@existing nvarchar(1),@tmpres FO_TMP_RES_Type readonly) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @tariff float \n";
            selectsql = selectsql + " declare @mealplan nvarchar(10) \n";
            selectsql = selectsql + " declare @roomtype int  \n";
            selectsql = selectsql + " declare @totrooms int \n";
            selectsql = selectsql + " declare @adult int \n";
            selectsql = selectsql + " declare @minor int \n";
            selectsql = selectsql + " if @editmode='y'  \n";
            selectsql = selectsql + " begin \n";
            // Detail rows are removed before the header; both are rebuilt below from the
            // parameters and @tmpres.
            selectsql = selectsql + "       Delete from FO_Reservation_Detail where Res_No=@ResNo and Property_ID=@propertyid \n";
            selectsql = selectsql + "       Delete from FO_Reservation where Res_No=@ResNo and Property_ID=@propertyid \n";
            selectsql = selectsql + " end \n";
            selectsql = selectsql + " else \n";
            selectsql = selectsql + "   set @ResNo=(Select Res_No from FO_Config where Property_ID=@propertyid) \n";
            // @existing = 'n' creates a guest and uses its new ID. Otherwise the guest given is
            // updated, but only when its Flag is 'F'.
            selectsql = selectsql + " if @existing='n' \n";
            selectsql = selectsql + "   begin \n";
            selectsql = selectsql + "       insert into POS_Guest(PropertyID,GuestName,Phone,email,Address_Line1,Address_Line2,City,State,Country,nationality,company,Flag,Status,Title,G_Date,Last_Visit) values(@propertyid,@guestname,@phone,@email,@address1,@address2,@city,@state,@country,@nationality,@company,'F','A',@title,@dt,@dt) \n";
            selectsql = selectsql + "       set @guestid=(select scope_identity())\n";
            selectsql = selectsql + "   end \n";
            selectsql = selectsql + " else \n";
            selectsql = selectsql + "   begin \n";
            selectsql = selectsql + "       update  POS_Guest set GuestName=@guestname,Phone=@phone,email=@email,Address_Line1=@address1,Address_Line2=@address2,City=@city,State=@state,Country=@country,nationality=@nationality,company=@company,Title=@title,Last_Visit=@dt where ID=@guestid and Flag='F' \n";
            selectsql = selectsql + "   end \n";
            // GR_No is stored empty. Checkin fills it and sets status 'A' when the reservation is
            // taken up.
            selectsql = selectsql + " insert into FO_Reservation(Property_ID,Res_No,DT,Arrival_Date,Departure_Date,Rate_Type,Arrival_Time,Departure_Time,LD_Disc,FD_Disc,Remark,Status,GR_No,UID,Agent,GuestID,Tax_Stru,Company) values(@propertyid,@ResNo,@dt,@arrdate,@depdate,@ratetype,@arrtime,@deptime,@lddisc,@fddisc,@remark,@status,'',@uid,@agent,@guestID,@taxstru,@company)  \n";
            selectsql = selectsql + " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Reservation','',@ResNo,'ReserVation')\n";
            selectsql = selectsql + "   declare item  cursor \n";
            selectsql = selectsql + "   for \n";
            // Each room-type line gives the number of rooms wanted, the occupancy, the tariff and
            // the meal plan.
            selectsql = selectsql + "   (select  Room_Type,Tot_Rooms,Adult,Minor,Tariff,Meal_Plan  from @tmpres) \n";
            selectsql = selectsql + "   open item \n";
            selectsql = selectsql + "   fetch next from item into @roomtype,@totrooms,@adult,@minor,@tariff,@mealplan \n";
            selectsql = selectsql + "   while @@fetch_status =0 \n";
            selectsql = selectsql + "   begin \n";
            selectsql = selectsql + "       insert into FO_Reservation_Detail(Property_ID,Res_No,DT,Room_Type,Tot_Rooms,Adult,Minor,Tariff,Meal_Plan) Values(@propertyid,@ResNo,@dt,@roomtype,@totrooms,@adult,@minor,@tariff,@mealplan) \n";
            selectsql = selectsql + "       fetch next from item into @roomtype,@totrooms,@adult,@minor,@tariff,@mealplan \n";
            selectsql = selectsql + "   end \n";
            selectsql = selectsql + "  close item \n";
            selectsql = selectsql + "  deallocate item \n";
            // A non-zero advance writes a receipt on every save; @editmode doesn't affect this
            // branch.
            selectsql = selectsql + " if @advance <>0 \n";
            selectsql = selectsql + " begin \n";
            selectsql = selectsql + "   declare @recno nvarchar(20) \n";
            selectsql = selectsql + "   set @recno=(Select Rec_No from FO_Config where Property_ID=@propertyid) \n";
            // An advance receipt is tied to the reservation number with no registration. Check-in
            // later links it through Res_No.
            selectsql = selectsql + "   insert into FO_REC_TRN(REF_No,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,BILL_NO,REMARK,UID,STATUS,DT,PROPERTY_ID,RES_NO) VALUES(@recno,'R',@advance,@settmode,'','',@settremark,@uid,'P',@dt,@propertyid,@resno)\n";
            selectsql = selectsql + "   set @recno = (select dbo.OrderNo(@recno)); \n";
            selectsql = selectsql + "   update FO_Config set Rec_No=@recno where Property_ID=@propertyid; \n";
            selectsql = selectsql + " end \n";
            // The reservation number is returned before Res_No is advanced.
            selectsql = selectsql + " select @resno \n";
            selectsql = selectsql + " if @editmode<>'y' \n";
            selectsql = selectsql + " begin \n";
            selectsql = selectsql + " set @ResNo = (select dbo.OrderNo(@ResNo)); \n";
            selectsql = selectsql + " update FO_Config set Res_No=@ResNo where Property_ID=@propertyid; \n";
            selectsql = selectsql + " end \n";
            CreateProcedure("ReservationSave", selectsql);
            // Modifies a live check-in: header, guest, one room's detail and company GST, then
            // replaces all pax rows of the registration.
            selectsql = "create  procedure [dbo].[CheckinModify](@regno nvarchar(20),@expdepdate datetime,@uid nvarchar(10),@propertyid int,@compid int,@tariff float,@adult int,@child int,@mealplan nvarchar(5),@tax int,@roomno nvarchar(20),@lddisc float,@tmppaxpaxinfo FO_TMP_Extra_Pax_Type readonly,@title nvarchar(20),@guestName nvarchar(40),@add1 nvarchar(50),@add2 nvarchar(50),@gstno nvarchar(20),@remark nvarchar(100),@folio int,@guestid int,@arrdate datetime) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @dtt datetime \n";
            selectsql = selectsql + " declare @head nvarchar(12) \n";
            selectsql = selectsql + " begin tran \n";
            selectsql = selectsql + "   begin \n";
            // The header change covers only expected departure, remark, folio and arrival date.
            selectsql = selectsql + "       Update Fo_Checkin set Exp_Dep =@expdepdate,Remark=@remark,Folio=@folio,Arrival_Date=@arrdate where GR_No=@regno and Property_ID=@propertyid \n";
            // The guest update is filtered by both the guest ID and the property.
            selectsql = selectsql + "       update POS_Guest set Title=@title,GuestName=@guestname,Address_Line1=@add1,Address_Line2=@add2,GSTIN_No=@gstno where ID=@guestid and PropertyID=@propertyid \n";
            // Only the room named by @roomno is changed. Other rooms of the registration keep
            // their values.
            selectsql = selectsql + "       update FO_Checkin_Detail set COMPID=@compid,Tariff=@tariff,Adult=@adult,Minor=@child,Meal_Plan=@mealplan,TAX_STRU=@tax,DISC=@lddisc,EXP_DATE=@expdepdate,GuestID=@guestID,Arr_Date=@arrdate where GR_No=@regno and Room_No=@roomno\n";
            // The GST number passed in is written to the company named by @compid.
            selectsql = selectsql + "       update FO_Company_Master set GST_NO=@gstno WHERE ID=@COMPID \n";
            selectsql = selectsql + "       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkin Modify','',@regno,'Checkin')\n";
            // All pax rows are deleted and rebuilt from the table parameter, so pax left out of it
            // are removed.
            selectsql = selectsql + "       Delete from FO_Checkin_PAX_Detail where GR_No=@regno \n";
            selectsql = selectsql + "       declare @address nvarchar(max) \n";
            selectsql = selectsql + "       declare @guestnamep nvarchar(60) \n";
            selectsql = selectsql + "       declare @nationality nvarchar(20) \n";
            selectsql = selectsql + "       declare @sex nvarchar(20) \n";
            selectsql = selectsql + "       declare @age nvarchar(20) \n";
            selectsql = selectsql + "       declare @relation nvarchar(20) \n";
            selectsql = selectsql + "       declare @sn int \n";
            selectsql = selectsql + "       declare @idtype nvarchar(20) \n";
            selectsql = selectsql + "       declare @idno nvarchar(20) \n";
            selectsql = selectsql + "       declare @titles nvarchar(10) \n";
            // The cursor fetches the first Title into @titles and the trailing one into @title;
            // the insert stores @titles.
            selectsql = selectsql + "       declare paxinfo cursor for (select Room_No,Title,Name,address,nationality,age,sex,relation,sn,id_type,id_no,Title from  @tmppaxpaxinfo)   \n";
            selectsql = selectsql + "       open paxinfo \n";
            selectsql = selectsql + "       fetch next from paxinfo into @roomno,@titles,@guestnamep,@address,@nationality,@age,@sex,@relation,@sn,@idtype,@idno,@title \n";
            selectsql = selectsql + "       while @@fetch_status =0 \n";
            selectsql = selectsql + "       begin \n";
            // Pax rows are dated by the server clock here, where Checkin dates them @DT.
            selectsql = selectsql + "           insert into FO_Checkin_PAX_Detail(GR_No,DT,Room_No,GuestName,address,Sex,Nationality,Age,SN,Property_id,relation,ID_TYPE,ID_NO,Title) values(@regno,getdate(),@roomno,@guestnamep,@address,@sex,@nationality,@age,@sn,@propertyid,@relation,@idtype,@idno,@titles) \n";
            selectsql = selectsql + "           fetch next from paxinfo into @roomno,@titles,@guestnamep,@address,@nationality,@age,@sex,@relation,@sn,@idtype,@idno,@title \n";
            selectsql = selectsql + "       end \n";
            selectsql = selectsql + "       close paxinfo \n";
            selectsql = selectsql + "       deallocate paxinfo \n";
            selectsql = selectsql + "   end \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "   commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "   Rollback tran \n";
            selectsql = selectsql + "  \n";
            CreateProcedure("CheckinModify", selectsql);

            // Re-splits a billed registration by a new folio. The old main and split bills are
            // removed, charges are reassigned, and one bill with its tax summary is rebuilt per
            // bill number.
            selectsql = "create  procedure [dbo].[FolioUpdate](@propertyid int,@dt datetime,@uid nvarchar(10),@regno nvarchar(20),@BillNo nvarchar(20),@folio int) \n";
            selectsql = selectsql + " WITH ENCRYPTION \n";
            selectsql = selectsql + " as  \n";
            selectsql = selectsql + " declare @ItemCode nvarchar(40),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            selectsql = selectsql + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            selectsql = selectsql + " DECLARE @ORDNO NVARCHAR(20) \n";
            selectsql = selectsql + " declare @taxcode nvarchar(10) \n";
            selectsql = selectsql + " declare @taxtype int \n";
            selectsql = selectsql + " declare @taxper float \n";
            selectsql = selectsql + " declare @tax1 money \n";
            selectsql = selectsql + " declare @tax2 money \n";
            selectsql = selectsql + " declare @tax3 money \n";
            selectsql = selectsql + " declare @tax4 money \n";
            selectsql = selectsql + " declare @tax1tot money \n";
            selectsql = selectsql + " declare @tax2tot money \n";
            selectsql = selectsql + " declare @tax3tot money \n";
            selectsql = selectsql + " declare @tax4tot money \n";
            selectsql = selectsql + " declare @tax money \n";
            selectsql = selectsql + " declare @amt money \n";
            selectsql = selectsql + " declare @subTotal money \n";
            selectsql = selectsql + " declare @taxTmp int \n";
            selectsql = selectsql + " declare @taxTyp nvarchar(1) \n";
            selectsql = selectsql + " DECLARE @SN INT \n";
            selectsql = selectsql + " DECLARE @dtt datetime \n";
            selectsql = selectsql + " DECLARE @ItemRem nvarchar(50) \n";
            selectsql = selectsql + " declare @Discount money \n";
            selectsql = selectsql + " declare @BillAmt float \n";
            selectsql = selectsql + " declare @housekeeping bit \n";
            selectsql = selectsql + " declare @Bills int \n";
            selectsql = selectsql + " declare @tmpBillNo nvarchar(20) \n";
            selectsql = selectsql + " begin tran \n";
            // The new folio is stored on the header before any bill is rebuilt.
            selectsql = selectsql + " update FO_Checkin set Folio=@folio where GR_No=@regno \n";
            selectsql = selectsql + " begin \n";
            selectsql = selectsql + "       Delete from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid \n";
            // Split-bill tax rows are deleted before the split masters because the subquery finds
            // them through those masters.
            selectsql = selectsql + "       Delete from FO_BILL_Tax where Bill_No in(select Bill_No from FO_Bill_Mst where Main_Bill_No=@BillNo  and Property_ID=@propertyid)  \n";
            selectsql = selectsql + "       Delete from FO_BILL_MST where Main_Bill_No=@BillNo and Property_ID=@propertyid \n";
            selectsql = selectsql + "       Delete from FO_BILL_Tax where Bill_No=@BillNo  and Property_ID=@propertyid  \n";
            selectsql = selectsql + " end \n";
            // @Bills is the folio's bill count, read the same way as in Checkout.
            selectsql = selectsql + "   set @Bills=(Select No from FO_Folio_Master where ID=@folio) \n";
            selectsql = selectsql + "   set @subTotal=0 \n";
            selectsql = selectsql + "   set @BillAmt=0 \n";
            selectsql = selectsql + "   set @Discount=0 \n";
            selectsql = selectsql + "   set @tax1tot=0 \n";
            selectsql = selectsql + "   set @tax2tot=0 \n";
            selectsql = selectsql + "   set @tax3tot=0 \n";
            selectsql = selectsql + "   set @tax4tot=0 \n";
            selectsql = selectsql + "   set @tax4tot=0 \n";
            selectsql = selectsql + "   if @Bills=1 \n";
            // With one bill, every charge of the registration gets the main number.
            selectsql = selectsql + "       update FO_BILL_TRN set Bill_No=@BillNo where REG_No=@regno \n";
            selectsql = selectsql + "   else  \n";
            selectsql = selectsql + "   Begin \n";
            selectsql = selectsql + "       declare @prefix nvarchar(5) \n";
            selectsql = selectsql + "       declare @hd int \n";
            // As in Checkout, each folio detail maps one head to a prefix, and a charge whose head
            // matches two details ends with the later one's prefix.
            selectsql = selectsql + "       declare billcursor cursor for select Prefix,Head from fo_folio_Detail where id=@folio \n";
            selectsql = selectsql + "       open billcursor \n";
            selectsql = selectsql + "       fetch next from billcursor into @prefix,@hd \n";
            selectsql = selectsql + "       while @@fetch_status =0 \n";
            selectsql = selectsql + "       begin \n";
            // Here the prefix is put before the main number; "F" and "B100" give "FB100".
            selectsql = selectsql + "           update FO_BILL_TRN set Bill_No=@prefix+@BillNo where trn_type=@hd AND REG_NO=@regno \n";
            selectsql = selectsql + "           fetch next from billcursor into @prefix,@hd \n";
            selectsql = selectsql + "       end \n";
            selectsql = selectsql + "       close billcursor \n";
            selectsql = selectsql + "       deallocate billcursor \n";
            selectsql = selectsql + "   End \n";
            // Bills are rebuilt from every bill number now on the registration's charges, so each
            // distinct number gets one master.
            selectsql = selectsql + "   declare billdistinct cursor for Select distinct Bill_No from FO_BILL_TRN where REG_NO=@regno\n";
            selectsql = selectsql + "   open billdistinct \n";
            selectsql = selectsql + "   fetch next from billdistinct into @tmpBillNo \n";
            selectsql = selectsql + "   while @@fetch_status =0 \n";
            selectsql = selectsql + "   Begin \n";
            selectsql = selectsql + "       set @subTotal=0 \n";
            selectsql = selectsql + "       set @BillAmt=0 \n";
            selectsql = selectsql + "       set @Discount=0 \n";
            selectsql = selectsql + "       set @tax1tot=0 \n";
            selectsql = selectsql + "       set @tax2tot=0 \n";
            selectsql = selectsql + "       set @tax3tot=0 \n";
            selectsql = selectsql + "       set @tax4tot=0 \n";
            selectsql = selectsql + "       set @tax4tot=0 \n";
            selectsql = selectsql + "       declare item  cursor \n";
            selectsql = selectsql + "       for \n";
            // Cancelled charges are skipped, so they add nothing to the rebuilt totals.
            selectsql = selectsql + "       (select  TRN_TYPE,AMOUNT,DISC,TAX_STRU,TRN_REFNO  from FO_BILL_TRN where Bill_No=@tmpBillNo AND REG_NO=@regno AND Status<>'C' ) \n";
            selectsql = selectsql + "       open item \n";
            selectsql = selectsql + "       fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            selectsql = selectsql + "       while @@fetch_status =0 \n";
            selectsql = selectsql + "       begin \n";
            selectsql = selectsql + "           Delete  #temp \n";
            selectsql = selectsql + "           set @tax1=0 \n";
            selectsql = selectsql + "           set @tax2 =0 \n";
            selectsql = selectsql + "           set @tax3=0 \n";
            selectsql = selectsql + "           set @tax4=0 \n";
            selectsql = selectsql + "           declare @tmptax POS_TMP_TAX_TYPE \n";
            selectsql = selectsql + "           declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            selectsql = selectsql + "           open taxm \n";
            selectsql = selectsql + "           fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "           begin \n";
            selectsql = selectsql + "               insert into @tmptax(taxcode) values(@taxcode) \n";
            selectsql = selectsql + "               fetch next from taxm into @taxcode \n";
            selectsql = selectsql + "           end \n";
            selectsql = selectsql + "           close taxm \n";
            selectsql = selectsql + "           deallocate taxm \n";
            selectsql = selectsql + "           Delete from #temp \n";
            selectsql = selectsql + "           set @subTotal=@rate \n";
            selectsql = selectsql + "           set @Discount=@Discount+@rate*@disc/100 \n";
            selectsql = selectsql + "           set @tax1 = 0 \n";
            selectsql = selectsql + "           set @tax2 = 0 \n";
            selectsql = selectsql + "           set @tax3 = 0 \n";
            selectsql = selectsql + "           set @tax4 = 0 \n";
            selectsql = selectsql + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            selectsql = selectsql + "           open taxd \n";
            selectsql = selectsql + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0 \n";
            selectsql = selectsql + "           Begin \n";
            selectsql = selectsql + "               if @taxtype =0 \n";
            selectsql = selectsql + "                   set @tax1=@tax1+@tax \n";
            selectsql = selectsql + "               else if @taxtype =1 \n";
            selectsql = selectsql + "                   set @tax2 =@tax2+@tax \n";
            selectsql = selectsql + "               else if @taxtype =3 \n";
            selectsql = selectsql + "                   set @tax3 =@tax3+@tax \n";
            selectsql = selectsql + "               Else \n";
            selectsql = selectsql + "                   set @tax4 =@tax4+@tax \n";
            selectsql = selectsql + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            selectsql = selectsql + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            selectsql = selectsql + "           End \n";
            selectsql = selectsql + "           Close taxd \n";
            selectsql = selectsql + "           Deallocate taxd \n";
            selectsql = selectsql + "           set @tax1tot=@tax1tot+@tax1 \n";
            selectsql = selectsql + "           set @tax2tot=@tax2tot+@tax2 \n";
            selectsql = selectsql + "           set @tax3tot=@tax3tot+@tax3 \n";
            selectsql = selectsql + "           set @tax4tot=@tax4tot+@tax4 \n";
            selectsql = selectsql + "           set @BillAmt=@BillAmt+@rate-@rate*@disc/100+@tax1+@tax2+@tax3+@TAX4 \n";
            // The update writes back the bill number the cursor selected by, along with the
            // recomputed discount and taxes.
            selectsql = selectsql + "           Update FO_BILL_TRN set DISC=@disc,CGST=@tax1,SGST=@tax2,IGST=@tax3,CESS=@TAX4,Bill_No=@tmpBillNo where TRN_REFNo=@ORDNO \n";
            selectsql = selectsql + "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
            selectsql = selectsql + "           open taxtrn \n";
            selectsql = selectsql + "           declare @tottaxable money \n";
            selectsql = selectsql + "           declare @tottax money \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            selectsql = selectsql + "           while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "           begin  \n";
            selectsql = selectsql + "                   update  FO_TRN_TAX set TAXONAMT=@tottaxable,TAXAMT=@tottax where taxcode=@taxcode and trn_refno=@ORDNO \n";
            selectsql = selectsql + "                   fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            selectsql = selectsql + "           end  \n";
            selectsql = selectsql + "           Close taxtrn  \n";
            selectsql = selectsql + "           deallocate taxtrn  \n";
            selectsql = selectsql + "           fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            selectsql = selectsql + "       End \n";
            selectsql = selectsql + "       Close Item \n";
            selectsql = selectsql + "       deallocate Item \n";
            selectsql = selectsql + "       set @dtt=(select getdate()) \n";
            // As in Checkout, a bill other than the main number records it in Main_Bill_No. That
            // column is how UndoCheckout and the next FolioUpdate find the split bills.
            selectsql = selectsql + "       if @tmpBillNo<>@BillNo \n";
            // Rebuilt bills are written with status 'B' and an empty remark.
            selectsql = selectsql + "           insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food,Main_Bill_No)VALUES(@tmpBillNo,@regno,@DT,round(@BillAmt,0),@Discount,'B',@tax1tot,@tax2tot,@tax3tot,@tax4tot,'',@propertyid,@uid,@dtt,@BillAmt,0,0,@BillNo) \n";
            selectsql = selectsql + "       else \n";
            selectsql = selectsql + "           insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food,Main_Bill_No)VALUES(@tmpBillNo,@regno,@DT,round(@BillAmt,0),@Discount,'B',@tax1tot,@tax2tot,@tax3tot,@tax4tot,'',@propertyid,@uid,@dtt,@BillAmt,0,0,'') \n";
            selectsql = selectsql + "       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'UPDATE FOLIO ',@regno+ ' '+ str(@BillAmt),@tmpBillNo,'Update')\n";
            selectsql = selectsql + "       declare taxtrn cursor for select taxcode,sum(TaxOnAmt),sum(TaxAmt),taxper from FO_TRN_TAX where TRN_RefNo in(Select Trn_refNo from FO_Bill_Trn where reg_No=@regno and Bill_No=@tmpBillNo) group by taxcode,taxper \n";
            selectsql = selectsql + "       open taxtrn \n";
            selectsql = selectsql + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       while @@FETCH_STATUS =0  \n";
            selectsql = selectsql + "       begin  \n";
            selectsql = selectsql + "           insert into  FO_BILL_TAX(Property_ID,Bill_No,DT,TaxCode,TaxOnAmt,TaxAmt,Taxper) values(@propertyid,@tmpBillNo,@dt,@taxcode,@tottaxable,@tottax,@taxper) \n";
            selectsql = selectsql + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            selectsql = selectsql + "       end  \n";
            selectsql = selectsql + "       Close taxtrn  \n";
            selectsql = selectsql + "       deallocate taxtrn  \n";
            selectsql = selectsql + "       fetch next from billdistinct into @tmpBillNo \n";
            selectsql = selectsql + "   end \n";
            selectsql = selectsql + "   Close billdistinct  \n";
            selectsql = selectsql + "   deallocate billdistinct  \n";
            selectsql = selectsql + " IF (@@ERROR = 0) \n";
            selectsql = selectsql + "     commit tran \n";
            selectsql = selectsql + " Else \n";
            selectsql = selectsql + "     Rollback tran \n";
            CreateProcedure("FolioUpdate", selectsql);
        }
    }
}
