


/*
 * Builds the T-SQL text of the inventory function and stored procedures, and passes each one by
 * name to CreateFunction or CreateProcedure. A single string, sqty, carries every object's text:
 * each SQL Server block assigns it afresh, and the "MYSQL" branches add nothing to it. The save
 * procedures run, in this order, some of these steps: an edit pass that removes an existing
 * reference's rows; a cursor over the item table parameter that writes transaction rows and moves
 * POS_INV_ITEM_QOH; tax and bill rows; and an advance of the POS_INV_REF counter through
 * dbo.OrderNo. The delete procedures adjust on-hand stock row by row for one reference, then
 * remove its rows.
 */
namespace NetErpDll
{
    public partial class ErpDll: iErpDll
    {
        /// <summary>
        /// Runs straight through with no branching except the back-end tests, so the objects are
        /// handed over in source order, with FindQOH first. The procedure texts refer to
        /// dbo.UOM_CONVERSION, dbo.Rate_Conversion, dbo.OrderNo and dbo.GetRoundOff, and to the
        /// table types POS_TMP_ITEM_Type and POS_TMP_TAX_Type. This method creates none of them, so
        /// they must already be in the database for the procedures to work. Each procedure is
        /// self-contained; none calls another procedure built here, and only PHSAVENEW calls the
        /// function.
        /// </summary>
        private void CreateInventoryProcedure()
        {
            // One buffer holds the text of whichever object is being built. Each SQL Server block
            // starts with a plain assignment rather than an append, which drops the previous
            // object's text. A "MYSQL" branch leaves sqty exactly as it was before its if, and the
            // repeated sqty = "" lines only clear it.
            string sqty;
            //GetQOH
            sqty = "create FUNCTION [dbo].[FindQOH] (@store int,@ID int,@dt datetime) \n";
            sqty = sqty + " RETURNS float \n";
            sqty = sqty + " WITH ENCRYPTION \n";
            sqty = sqty + " AS \n";
            sqty = sqty + " begin \n";
            sqty = sqty + "    declare @opening float \n";
            sqty = sqty + "    declare @rec float \n";
            sqty = sqty + "    declare @iss float \n";
            // This is a scalar subquery. When no POS_INV_ITEM_QOH row exists for the store and
            // item, the variable is null, and the checks below turn that into 0. Unlike the two
            // sums, it has no date filter, so OP_BAL counts in full at every @dt.
            sqty = sqty + "    set @opening=(Select OP_BAL from POS_INV_ITEM_QOH where ID=@ID and S_Code=@store) \n";
            // Receipts are the rows whose TRN_TYPE is in this six-value list, limited to the
            // store, the item and DT <= @dt. The bound is inclusive and compares full datetime
            // values. A row stamped in the afternoon is therefore left out when @dt is midnight of
            // that same day.
            sqty = sqty + "    set @rec=(Select sum(qty) from POS_INV_ITEM_TRN where s_code=@store  and code=@ID and DT<=@dt and TRN_TYPE in('SP','MI','RE','TR','HR','GR')) \n";
            // Issues use a separate nine-value list. A TRN_TYPE found in neither list, such as the
            // 'SR' rows written by PurchaseReturnNew, has no effect on the result.
            sqty = sqty + "    set @iss=(Select sum(qty) from POS_INV_ITEM_TRN where s_code=@store  and code=@ID and DT<=@dt and TRN_TYPE in('IE','MD','CO','SW','ST','SA','PR','HI','HT')) \n";
            // SUM over no rows yields null rather than 0, and any null term would make the whole
            // return value null. These three checks prevent that. Example: OP_BAL 10, no receipt
            // rows and issues of 3 give 10 + 0 - 3 = 7 instead of null.
            sqty = sqty + "    if @opening is null \n";
            sqty = sqty + "       set @opening=0 \n";
            sqty = sqty + "    if @rec is null \n";
            sqty = sqty + "       set @rec=0 \n";
            sqty = sqty + "    if @iss is null \n";
            sqty = sqty + "       set @iss=0 \n";
            // A T-SQL IF governs only the next statement, so this return runs on every call
            // despite the indentation. With OP_BAL 10, receipts 5 and issues 3, it returns 12.
            sqty = sqty + "       return   @opening+@rec-@iss \n";
            sqty = sqty + " End ";
            // PHSAVENEW calls this function as dbo.FINDQOH, so the name given here and that call
            // have to keep matching.
            CreateFunction("FindQOH", sqty);

            sqty = "";
            // Every back-end test compares BackEnd with the exact string "MYSQL"; any other value
            // takes the SQL Server text. The "MYSQL" branches are empty, so for that back end the
            // following create call receives whatever sqty held just before the test.
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // IIDP removes stock and order transactions whose dt lies between @fdt and @tdt,
                // both ends included, and zeroes the running QOH and QOHAMT. @pos sets the scope:
                // the empty string means every store, and any other value means the single S_CODE
                // it names. The procedure opens no transaction of its own, so each of its
                // statements stands alone.
                sqty = "create procedure [dbo].[IIDP](@pos nvarchar(10),@fdt datetime,@tdt datetime) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as \n";
                sqty = sqty + " begin \n";
                // Both branches issue the same five statements. The only difference is the S_CODE
                // = @pos filter added in the else branch.
                sqty = sqty + " if @pos='' \n";
                sqty = sqty + "      Begin \n";
                sqty = sqty + "                   Delete from POS_INV_ITEM_TRN  where dt>=@fdt and dt<=@tdt  \n";
                sqty = sqty + "                   Delete from POS_INV_BILL_TRN  where dt>=@fdt and dt<=@tdt \n";
                // Order header and line rows with trn_type 'SP' survive the purge. Stock rows of
                // every type, 'SP' included, are deleted.
                sqty = sqty + "                   Delete from POS_INV_ORDER_MST  where dt>=@fdt and dt<=@tdt and trn_type<>'SP' \n";
                sqty = sqty + "                   Delete from POS_INV_ORDER_TRN  where dt>=@fdt and dt<=@tdt  and trn_type<>'SP' \n";
                // The reset has no date filter: every QOH row in scope goes to 0, whatever range
                // was purged. FindQOH does not read QOH, so its results still reflect the
                // transaction rows that remain outside the range.
                sqty = sqty + "                   Update POS_INV_ITEM_QOH set QOH=0,QOHAMT=0  \n";
                sqty = sqty + "      end \n";
                sqty = sqty + " else \n";
                sqty = sqty + "      Begin \n";
                sqty = sqty + "          Delete from POS_INV_ITEM_TRN  where dt>=@fdt and dt<=@tdt and S_CODE= @pos \n";
                sqty = sqty + "          Delete from POS_INV_BILL_TRN  where dt>=@fdt and dt<=@tdt and S_CODE= @pos  \n";
                sqty = sqty + "          Delete from POS_INV_ORDER_MST  where dt>=@fdt and dt<=@tdt and S_CODE= @pos  and trn_type<>'SP' \n";
                sqty = sqty + "          Delete from POS_INV_ORDER_TRN  where dt>=@fdt and dt<=@tdt  and S_CODE= @pos  and trn_type<>'SP'\n";
                // The same reset, limited to the one store named by @pos.
                sqty = sqty + "          Update POS_INV_ITEM_QOH set QOH=0,QOHAMT=0 where S_CODE= @pos  \n";
                sqty = sqty + "      end \n";
                sqty = sqty + " End \n";

            }
            CreateProcedure("IIDP", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // PurchaseReturnNew records TRN_TYPE 'SR' stock rows for a vendor, with their tax
                // rows and one bill row, under a single reference. @tmpitem supplies the item
                // lines and @tmptax the tax lines already worked out by the caller. @EFLAG 'E'
                // edits the reference in @ERefNo, and @type goes to the bill's Pay_Mode.
                // Table-valued parameters must be declared READONLY, so both tables are only read,
                // through cursors.
                sqty = "create  procedure PurchaseReturnNew(@propertyid int,@Store int,@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@Vendor int,@EFLAG nvarchar(1),@ERefNo nvarchar(20),@SuppRefNo nvarchar(20),@tmpitem POS_TMP_ITEM_Type readonly,@tmptax POS_TMP_TAX_Type readonly,@type nvarchar(1)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode int,@qty float,@rate float,@taxstru int \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxtype int \n";
                sqty = sqty + " declare @tax1 money \n";
                sqty = sqty + " declare @tax2 money \n";
                sqty = sqty + " declare @tax3 money \n";
                sqty = sqty + " declare @tax money \n";
                sqty = sqty + " declare @taxTmp int \n";
                sqty = sqty + " declare @taxTyp nvarchar(1) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " declare @TotAmt float \n";
                sqty = sqty + " declare @disc float \n";
                // Everything from here on, including the edit pass, runs inside one transaction
                // that the @@ERROR test at the end closes. The declarations above sit outside it.
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " declare @DiscAmt float \n";
                sqty = sqty + " declare @PUR_UOM int \n";
                sqty = sqty + " declare @totDisc float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " declare @QOHEFF float \n";
                sqty = sqty + " declare @QOHRATE float \n";
                sqty = sqty + " declare @ItemTax float \n";
                sqty = sqty + " declare @Batch_No nvarchar(20) \n";
                sqty = sqty + " set @Batch_No=''\n";
                sqty = sqty + " set @totDisc=0\n";
                // Edit pass. The old lines of @ERefNo are reversed in stock one at a time, and
                // then any rows still left for the reference are deleted in bulk. The cursor is
                // limited to the given property, the store and an exact dt match, so the caller
                // has to pass the saved document's @dt for the per-line reversal to find anything.
                sqty = sqty + " if @EFLAG = 'E'\n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   declare item cursor\n";
                sqty = sqty + "   for\n";
                sqty = sqty + "   (select CODE, QTY, UOM, Batch_No, SNO, Rate, Disc, S_CODE  from POS_INV_ITEM_TRN where REF_NO = @ERefNo and TRN_TYPE = 'SR' and Property_id = @propertyid and S_Code = @Store and dt = @dt)\n";
                sqty = sqty + "   open item \n";
                sqty = sqty + "   SET @SN = 1 \n";
                // @SN is overwritten by each row's SNO, so the SET @SN = 1 above does not decide
                // which row the delete below targets. The fetch also writes S_CODE into @Store;
                // because the cursor filters on S_Code = @Store, the value stays the same.
                sqty = sqty + "   fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store\n";
                sqty = sqty + "   while @@fetch_status = 0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "       set @PUR_UOM = (select Main_Unit from POS_INV_ITEM_MST where id = @itemcode) \n";
                sqty = sqty + "       set @QOHEFF = (Select dbo.UOM_CONVERSION(@UOM, @PUR_UOM, @qty))\n";
                sqty = sqty + "       set @QOHRATE = (Select dbo.Rate_Conversion(@UOM, @PUR_UOM, @rate))\n";
                // The value reversed is the stored quantity times the stored rate, minus DISC
                // taken as an absolute figure. For example, quantity 4 at 25 with DISC 10 gives
                // 90. QTY and RATE on these rows already hold the converted figures written at
                // save time.
                sqty = sqty + "       set @TotAmt = @qty * @rate - @disc\n";
                // Deletes only the line the cursor is on, matched by reference, SNO, item, type,
                // property and store.
                sqty = sqty + "       Delete from POS_INV_ITEM_TRN where REF_NO = @ERefNo and SNO = @SN and CODE = @itemcode and TRN_TYPE = 'SR' and Property_id = @propertyid and S_Code = @Store \n";
                // Adds the converted quantity back to QOH, which undoes the subtraction made when
                // the line was saved further down.
                sqty = sqty + "       update POS_INV_ITEM_QOH set QOH = QOH + @QOHEFF, QOHAMT = QOHAMT - @TotAmt where S_Code = @store and id = @itemcode and Property_ID = @propertyid\n";
                sqty = sqty + "       fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                sqty = sqty + "   End\n";
                sqty = sqty + "   Close Item\n";
                sqty = sqty + "   deallocate Item\n";
                // This bulk clean-up filters only by reference, type and property. It therefore
                // also removes 'SR' rows of this reference at other stores or dates that the
                // cursor skipped. Tax rows are matched by reference and property, with no type
                // filter.
                sqty = sqty + "   delete from POS_INV_ITEM_TRN Where Ref_no = @ERefNo  and TRN_TYPE = 'SR'  and Property_id = @propertyid \n";
                sqty = sqty + "   delete from POS_INV_BILL_TRN Where Ref_no = @ERefNo  and TRN_TYPE = 'SR'  and Property_id = @propertyid \n";
                sqty = sqty + "   delete from POS_INV_TAX_TRN Where REF_NO = @ERefNo  and property_id = @propertyid\n";
                sqty = sqty + " End\n";
                sqty = sqty + " declare @Batch_UOM nvarchar(20) \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                // Column meanings for the new lines: ITEMID, ITEM_QTY and ITEM_RATE give item,
                // quantity and rate. TAXID gives the tax structure and Remark the line remark.
                // EXTRA1 is fetched into @Uom as the unit that quantity and rate are given in, and
                // Disc is applied below as a percentage.
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,EXTRA1,Disc  from @tmpitem) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                // The first fetch happens before @ORDNO is chosen. If @tmpitem is empty, the loop
                // body never runs, but @ORDNO is still set, and the tax loop, the bill row and the
                // counter update below all still run.
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " if @EFLAG = 'E'\n";
                sqty = sqty + "   set @ORDNO=@ERefNo \n";
                sqty = sqty + " else \n";
                // For a new return, the number is the store's current 'SR' value in POS_INV_REF;
                // if no row matches, @ORDNO becomes null. That counter is advanced only at the
                // end, so the number is read here and bumped after use.
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where S_CODE =@Store  and TRN_TYPE='SR') \n";
                sqty = sqty + "while @@fetch_status = 0 \n";
                sqty = sqty + "begin \n";
                sqty = sqty + "declare @tmpbatch nvarchar(20) \n";
                // Converts the line to the item's Main_Unit from POS_INV_ITEM_MST.
                // dbo.UOM_CONVERSION receives the line unit, the main unit and the quantity;
                // dbo.Rate_Conversion receives the same units and the rate. Their results, @QOHEFF
                // and @QOHRATE, drive the stock row and QOH. The figures as entered survive only
                // in BAL_QTY and SAL_RATE.
                sqty = sqty + "set @PUR_UOM = (select Main_Unit from POS_INV_ITEM_MST where id = @itemcode)\n";
                sqty = sqty + "set @QOHEFF = (Select dbo.UOM_CONVERSION(@UOM, @PUR_UOM, @qty)) \n";
                sqty = sqty + "set @QOHRATE = (Select dbo.Rate_Conversion(@UOM, @PUR_UOM, @rate)) \n";
                sqty = sqty + "  set @ActRate = @QOHEFF * @QOHRATE \n";
                // Running total of the lines after their percentage discount. For example, 4 units
                // at 25 with Disc 10 adds 100 - 100 * 10 / 100 = 90. Tax is added to this total
                // after the tax loop.
                sqty = sqty + "set @TotAmt = @TotAmt + (@QOHEFF * @QOHRATE) - (@QOHEFF * @QOHRATE * @disc / 100) \n";
                // SNO is the line's 1-based position within @tmpitem. Every line is written with
                // STS 'B' and an empty BATCH_NO, and QTY and RATE hold the converted figures.
                sqty = sqty + "insert into POS_INV_ITEM_TRN(Property_ID, DT, REF_NO, S_CODE, SNO, CODE, QTY, RATE, AMOUNT, TAXID, REMARK, TRN_TYPE, UOM, STS, BAL_QTY, BATCH_NO, DISC, SAL_RATE, Taxes)VALUES(@propertyid, @dt, @ORDNO, @Store, @SN, @itemcode, @QOHEFF, @QOHRATE, @QOHRATE, @taxstru, @ItemRem, 'SR', @UOM, 'B', @qty, '', @Disc, @rate, @ItemTax) \n";
                sqty = sqty + "set @SN = @SN + 1 \n";
                // Takes the converted quantity out of the store's QOH. Only an existing
                // POS_INV_ITEM_QOH row is updated; an item with no row for this store and property
                // gets none.
                sqty = sqty + "update POS_INV_ITEM_QOH set QOH = QOH - @QOHEFF,QOHAMT = QOHAMT + @QOHEFF * @QOHRATE where S_Code = @store and id = @itemcode  and Property_ID = @propertyid \n";
                sqty = sqty + "fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + "End \n";
                sqty = sqty + "Close Item \n";
                sqty = sqty + "deallocate Item \n";
                // Each @tmptax row becomes one POS_INV_TAX_TRN row under @ORDNO, and its tax
                // amount is added to one of six bucket totals chosen by TaxType.
                sqty = sqty + "declare taxtrn cursor for select taxcode, taxable, tax, tax_Per, TaxType from @tmptax \n";
                sqty = sqty + "open taxtrn \n";
                sqty = sqty + "declare @tottaxable money \n";
                sqty = sqty + "declare @taxper float \n";
                sqty = sqty + "declare @tottax money \n";
                sqty = sqty + "declare @cgst money \n";
                sqty = sqty + "declare @sgst money \n";
                sqty = sqty + "declare @igst money \n";
                sqty = sqty + "declare @freight money \n";
                sqty = sqty + "declare @othtax money \n";
                sqty = sqty + "declare @vat money \n";
                sqty = sqty + "declare @totaltax money \n";
                sqty = sqty + "set @cgst = 0 \n";
                sqty = sqty + "set @sgst = 0 \n";
                sqty = sqty + "set @igst = 0 \n";
                sqty = sqty + "set @freight = 0 \n";
                sqty = sqty + "set @othtax = 0 \n";
                sqty = sqty + "set @vat = 0 \n";
                sqty = sqty + "set @totaltax = 0 \n";
                sqty = sqty + "fetch next from taxtrn into @taxcode, @tottaxable, @tottax, @taxper, @taxtype\n";
                sqty = sqty + "while @@FETCH_STATUS = 0 \n";
                sqty = sqty + "begin \n";
                // @taxtype is an int, so each string literal is converted to a number. TaxType 0
                // adds to @cgst, 1 to @sgst, 2 to @igst, 3 to @vat and 10 to @freight; every other
                // value, including 4 through 9, goes to @othtax. For example, rows (0, 9) and (1,
                // 9) leave @cgst at 9 and @sgst at 9.
                sqty = sqty + "if @taxtype = '0' \n";
                sqty = sqty + "   set @cgst = @cgst + @tottax\n";
                sqty = sqty + "else if @taxtype = '1'\n";
                sqty = sqty + "   set @sgst = @sgst + @tottax \n";
                sqty = sqty + "else if @taxtype = '2' \n";
                sqty = sqty + "   set @igst = @igst + @tottax \n";
                sqty = sqty + "else if @taxtype = '3' \n";
                sqty = sqty + "   set @vat = @vat + @tottax \n";
                sqty = sqty + "else if @taxtype = '10' \n";
                sqty = sqty + "   set @freight = @freight + @tottax \n";
                sqty = sqty + "else \n";
                sqty = sqty + "   set @othtax = @othtax + @tottax \n";
                // Every tax row counts toward @totaltax, whichever bucket it went to, so @totaltax
                // always equals the sum of the six buckets.
                sqty = sqty + "set @totaltax = @totaltax + @tottax \n";
                sqty = sqty + "insert into POS_INV_TAX_TRN(Property_ID, S_CODE, DT, REF_NO, TAXID, TAXONAMT, TAXAMT, TAXEDIT, TAX_PER, TaxType) values(@propertyid, @Store, @dt, @ORDNO, @taxcode, @tottaxable, @tottax, 0, @taxper, @taxtype) \n";
                sqty = sqty + "fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + "End \n";
                sqty = sqty + "Close taxtrn \n";
                sqty = sqty + "deallocate taxtrn \n";
                // For example, line totals of 90 and taxes of 18 make the bill amount 108, which
                // is then rounded to two decimals in the insert.
                sqty = sqty + "set @TotAmt =@TotAmt+@totaltax \n";
                // One bill row per reference, with TRN_TYPE 'SR'. AMOUNT is the rounded total. The
                // Tax column carries only the @othtax bucket; the other buckets go to their own
                // columns. Discount receives @totDisc, which is set to 0 above.
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,AMOUNT,Time,Tax,Discount,CGST,SGST,IGST,VAT,Freight,Status,Pay_Mode)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'SR',@Vendor,@SuppRefNo,round(@TotAmt,2),GetDate(),@othtax,@totDisc,@cgst,@sgst,@igst,@vat,@freight,'B',@type) \n";
                // The counter advances only for new documents. dbo.OrderNo receives the number
                // just used, and its result becomes the store's next 'SR' value. An edit reuses
                // @ERefNo and leaves POS_INV_REF alone.
                sqty = sqty + " if @EFLAG <> 'E'\n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='SR'\n";
                sqty = sqty + " End \n";
                // @@ERROR holds the status of the statement run just before this test. Commit or
                // rollback then ends the transaction opened by begin tran, whichever way the test
                // goes.
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("PurchaseReturnNew", sqty);

            //POSAVE
            sqty = "";
            sqty = "";
            sqty = "";
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // POSAVENEW writes a 'PO' order: one POS_INV_ORDER_TRN line per @tmpitem row, one
                // POS_INV_ORD_TAX_TRN row per @tmptax row and one POS_INV_ORDER_MST header. It
                // returns the number used as a one-row result set and does not touch stock. @PINo,
                // the delivery and payment terms and the contact fields go straight onto the
                // header. @INSTORE and @INNO name an 'IN' order to close.
                sqty = "create  procedure [dbo].[POSAVENEW](@propertyid int,@Store nvarchar(10),@remark nvarchar(50),@uid nvarchar(10),@date datetime,@Ddate datetime,@Vendor nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@total float,@DiscAmt float,@tmpitem POS_TMP_ITEM_Type readonly,@tmptax POS_TMP_TAX_Type readonly,@PINo nvarchar(20),@INSTORE nvarchar(20),@INNO nvarchar(20),@delterms nvarchar(100),@payterms nvarchar(100),@contperson nvarchar(50),@contphone nvarchar(20)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode int,@dt datetime,@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @disc float \n";
                sqty = sqty + " DECLARE @totDisc float \n";
                sqty = sqty + " DECLARE @amt float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " Declare @PUR_UOM int \n";
                sqty = sqty + " Declare @QOHEFF float \n";
                sqty = sqty + " Declare @QOHRATE float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " set @disc=0 \n";
                sqty = sqty + " set @totDisc=0 \n";
                // Edit pass: the header, lines and order taxes of @ERefNo are deleted outright and
                // rewritten below from the parameters, so an edit has to send the complete
                // document. Order taxes are matched by property, store and reference, without a
                // type.
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   Delete from POS_INV_ORDER_MST where Property_ID=@propertyid and S_CODE=@store and REF_NO=@ERefNo and TRN_TYPE='PO' \n";
                sqty = sqty + "   Delete from POS_INV_ORDER_TRN where  Property_ID=@propertyid and S_CODE=@store and  REF_NO=@ERefNo  and TRN_TYPE='PO'  \n";
                sqty = sqty + "   Delete from POS_INV_ORD_TAX_TRN where  Property_ID=@propertyid and S_CODE=@store and  REF_NO=@ERefNo \n";
                sqty = sqty + " End \n";
                // Any @EFLAG other than 'E' reads the 'PO' number from POS_INV_REF, but only 'N'
                // advances it at the end. Any other value therefore stores the order under the
                // current number and leaves the counter where it was.
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + "   set @ORDNO =@ERefNo \n";
                sqty = sqty + " else \n";
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='PO') \n";
                sqty = sqty + " declare item  cursor for select  ITEMID,ITEM_QTY,ITEM_RATE,taxid,Remark,Extra1,DISC  from @tmpitem\n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                // Unit handling matches the return procedure: quantity and rate move to the item's
                // Main_Unit before storage, and AMOUNT is their product.
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @amt=@QOHEFF*@QOHRATE \n";
                // BAL starts at the converted quantity, and SUB_QTY keeps the quantity as entered.
                // MRSAVENEW and GRSAVENEW later subtract the raw @qty of their receipt lines from
                // BAL. They mark this header 'P' once the BAL sum reaches exactly 0.
                sqty = sqty + "     insert into POS_INV_ORDER_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL,DISC,SUB_QTY)VALUES(@propertyid,@date,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@amt,@taxstru,@ItemRem,'PO',@UOM,@QOHEFF,@disc,@qty) \n";
                sqty = sqty + "     set @SN=@SN+1 \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close item \n";
                sqty = sqty + " deallocate item \n";
                // Unlike the return and receipt procedures, this procedure does not split taxes
                // into buckets. Each tax only adds to @total and gets its own order tax row.
                sqty = sqty + " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                sqty = sqty + " open taxtrn \n";
                sqty = sqty + " declare @tottaxable money \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxper float \n";
                sqty = sqty + " declare @taxtype int \n";
                sqty = sqty + " declare @tottax money \n";
                sqty = sqty + " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + " while @@FETCH_STATUS =0 \n";
                sqty = sqty + "   begin \n";
                // @total arrives from the caller, and each tax is added on top. For example, 1000
                // with two taxes of 90 stores 1180 in the header's Total.
                sqty = sqty + "       set @total=@total+@tottax \n";
                sqty = sqty + "       insert into POS_INV_ORD_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@date,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                sqty = sqty + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " Close taxtrn \n";
                sqty = sqty + " deallocate taxtrn \n";
                // A non-empty @INNO sets that 'IN' order in store @INSTORE to 'P'. Its lines and
                // their balances stay unchanged, and the match uses no property filter.
                sqty = sqty + " if @INNO <>'' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "       Update POS_INV_ORDER_MST set STS='P' where REF_NO=@INNO and S_CODE=@INSTORE and TRN_TYPE='IN' \n";
                sqty = sqty + " End \n";
                // The header is inserted last, after the lines and taxes, with status 'O' and @uid
                // as both UID and AUTHUID.
                sqty = sqty + " insert into POS_INV_ORDER_MST(PROPERTY_ID,S_CODE,DT,REF_NO,STS,REMARK,UID,AUTHUID,TRN_TYPE,VENDORID,D_DAT,Total,Bill_No,Del_Terms,Pay_Terms,Cont_Person,Cont_Phone)VALUES(@propertyid,@Store,@date,@ORDNO,'O',@remark,@uid,@uid,'PO',@Vendor,@Ddate,@total,@PINo,@delterms,@payterms,@contperson,@contPhone) \n";
                sqty = sqty + " declare @tmpOrdNo nvarchar(20) \n";
                // The number is copied before the counter moves, so the SELECT below returns the
                // number stored on this order rather than the next one.
                sqty = sqty + " set @tmpOrdNo =@ORDNO \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='PO'\n";
                sqty = sqty + " End \n";
                // The result set is produced before the commit, so the caller receives the number
                // while the transaction is still open.
                sqty = sqty + " select @tmpOrdNo \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("POSAVENEW", sqty);

            //PISave
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // PISAVENEW follows POSAVENEW step for step, with TRN_TYPE 'PI' in place of 'PO'.
                // It takes only the parameters its shorter header needs: no delivery date, terms,
                // contacts or linked 'IN' order.
                sqty = "create  procedure [dbo].[PISAVENEW](@propertyid int,@Store nvarchar(10),@remark nvarchar(50),@uid nvarchar(10),@date datetime,@Vendor nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@total float,@DiscAmt float,@tmpitem POS_TMP_ITEM_Type readonly,@tmptax POS_TMP_TAX_Type readonly) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode int,@dt datetime,@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @disc float \n";
                sqty = sqty + " DECLARE @totDisc float \n";
                sqty = sqty + " DECLARE @amt float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " Declare @PUR_UOM int \n";
                sqty = sqty + " Declare @QOHEFF float \n";
                sqty = sqty + " Declare @QOHRATE float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " set @disc=0 \n";
                sqty = sqty + " set @totDisc=0 \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   Delete from POS_INV_ORDER_MST where Property_ID=@propertyid and S_CODE=@store and REF_NO=@ERefNo and TRN_TYPE='PI' \n";
                sqty = sqty + "   Delete from POS_INV_ORDER_TRN where  Property_ID=@propertyid and S_CODE=@store and  REF_NO=@ERefNo  and TRN_TYPE='PI'  \n";
                sqty = sqty + "   Delete from POS_INV_ORD_TAX_TRN where  Property_ID=@propertyid and S_CODE=@store and  REF_NO=@ERefNo \n";
                sqty = sqty + " End \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + "   set @ORDNO =@ERefNo \n";
                sqty = sqty + " else \n";
                // The 'PI' counter is its own POS_INV_REF row per property and store, separate
                // from the 'PO' row.
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='PI') \n";
                sqty = sqty + " declare item  cursor for select  ITEMID,ITEM_QTY,ITEM_RATE,taxid,Remark,Extra1,DISC  from @tmpitem\n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @amt=@QOHEFF*@QOHRATE \n";
                // Same line layout as the 'PO' lines: BAL starts at the converted quantity, and
                // SUB_QTY keeps the entered one.
                sqty = sqty + "     insert into POS_INV_ORDER_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL,DISC,SUB_QTY)VALUES(@propertyid,@date,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@amt,@taxstru,@ItemRem,'PI',@UOM,@QOHEFF,@disc,@qty) \n";
                sqty = sqty + "     set @SN=@SN+1 \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close item \n";
                sqty = sqty + " deallocate item \n";
                sqty = sqty + " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                sqty = sqty + " open taxtrn \n";
                sqty = sqty + " declare @tottaxable money \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxper float \n";
                sqty = sqty + " declare @taxtype int \n";
                sqty = sqty + " declare @tottax money \n";
                sqty = sqty + " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + " while @@FETCH_STATUS =0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "       set @total=@total+@tottax \n";
                sqty = sqty + "       insert into POS_INV_ORD_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@date,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                sqty = sqty + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " Close taxtrn \n";
                sqty = sqty + " deallocate taxtrn \n";
                // Total is the caller's @total plus every tax, as in POSAVENEW; only 'N' advances
                // the counter afterwards.
                sqty = sqty + " insert into POS_INV_ORDER_MST(PROPERTY_ID,S_CODE,DT,REF_NO,STS,REMARK,UID,AUTHUID,TRN_TYPE,VENDORID,Total)VALUES(@propertyid,@Store,@date,@ORDNO,'O',@remark,@uid,@uid,'PI',@Vendor,@total) \n";
                sqty = sqty + " declare @tmpOrdNo nvarchar(20) \n";
                sqty = sqty + " set @tmpOrdNo =@ORDNO \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='PI'\n";
                sqty = sqty + " End \n";
                sqty = sqty + " select @tmpOrdNo \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("PISAVENEW", sqty);
            //Physical Stock
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // PHSAVENEW posts a stock count. ITEM_QTY in @tmpitem is the counted quantity. For
                // each item, the gap between the count and the stock computed at @dt is written as
                // one adjustment row, and the running QOH is then rebuilt through FindQOH. There
                // is no edit flag: every call takes a new 'MS' number and advances the counter.
                // The rate comes from ITEM_RATE and the unit from EXTRA1, and the line remark is
                // replaced by the previous stock figure.
                sqty = "create  procedure PHSAVENEW(@Store nvarchar(10),@propertyid int,@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@tmpitem POS_TMP_ITEM_Type readonly) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " declare @QOH float \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " DECLARE @SubItem nvarchar(1) \n";
                sqty = sqty + " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " set @subitem='0' \n";
                // The number is the current 'MS' value for this property and store; it is null if
                // no POS_INV_REF row exists.
                sqty = sqty + " set @ORDNO =(select REF_NO from POS_INV_REF where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='MS') \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  ITEMID,ITEM_QTY,Remark,EXTRA1,ITEM_RATE from @tmpitem) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@ItemRem,@Uom,@rate \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "   begin \n";
                // Stock at the count date comes from the transaction rows through FindQOH, not
                // from the QOH column, so a stale QOH value does not affect the gap.
                sqty = sqty + "       set @QOH=(select dbo.FINDQOH(@store,@itemcode,@DT)) \n";
                sqty = sqty + "       if (@QOH is null) \n";
                sqty = sqty + "           set @QOH=0 \n";
                sqty = sqty + "       declare @tmpqty float \n";
                // The adjustment size is the absolute gap between the counted and computed stock.
                // Computed 12 and counted 9 gives 3; computed 5 and counted 8 also gives 3. The
                // ABS leaves an already positive value unchanged.
                sqty = sqty + "       if  @QOH < @qty \n";
                sqty = sqty + "       begin \n";
                sqty = sqty + "           set @tmpqty =@qty-@qoh \n";
                sqty = sqty + "           set @tmpqty=(SELECT ABS(@tmpqty)) \n";
                sqty = sqty + "       end \n";
                sqty = sqty + "       else \n";
                sqty = sqty + "            set @tmpqty =@qoh-@qty \n";
                // Direction: when computed stock is above the count, an 'MD' row is written;
                // otherwise an 'MI' row. FindQOH subtracts 'MD' and adds 'MI', so 12 counted as 9
                // gets MD 3, and 12 - 3 = 9. Equal figures write an 'MI' row of quantity 0. AMOUNT
                // is the gap times ITEM_RATE.
                sqty = sqty + "       if ( @QOH > @qty) \n";
                sqty = sqty + "           begin \n";
                sqty = sqty + "               insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,DISC,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@tmpqty,@rate,@tmpqty*@rate,'','Previous:' + convert(nvarchar(20),@QOH),'MD',@UOM,@tmpqty,'B',0,0) \n";
                sqty = sqty + "           end \n";
                sqty = sqty + "       else \n";
                sqty = sqty + "           begin \n";
                sqty = sqty + "               insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,DISC,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@tmpqty,@rate,@tmpqty*@rate,'','Previous:'  + convert(nvarchar(20),@QOH),'MI',@UOM,@tmpqty,'B',0,0) \n";
                sqty = sqty + "           end \n";
                // QOH is then recomputed at the current server time, so rows dated after @dt are
                // included. A count of 9 at @dt followed by a later issue of 2 leaves QOH at 7.
                // QOHAMT is not updated, and an item with no POS_INV_ITEM_QOH row does not get
                // one.
                sqty = sqty + "       set @dtt =GETDATE() \n";
                sqty = sqty + "       set @QOH=(select dbo.FINDQOH(@store,@itemcode,@dtt)) \n";
                sqty = sqty + "       update POS_INV_ITEM_QOH set QOH=@QOH where S_Code=@store and ID=@itemcode  and Property_ID=@propertyid \n";
                sqty = sqty + "       fetch next from item into @itemcode,@qty,@ItemRem,@Uom,@rate \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " Deallocate Item \n";
                // One bill row with TRN_TYPE 'MS' and every money column at 0 records the count
                // itself.
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Order_No,Amount,Tax,Discount,CGST,SGST,IGST,VAT,Freight,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'MS','','',GetDate(),'',0,0,0,0,0,0,0,0,'B') \n";
                // The counter advances unconditionally, since every call is a new count.
                sqty = sqty + " set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + " update POS_INV_REF set REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='MS'\n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("PHSAVENEW", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // RQSAVENEW saves an 'IN' order: lines into POS_INV_ORDER_TRN and one
                // POS_INV_ORDER_MST header, with no tax rows and no change to stock. The header's
                // initial status depends on the Indent_Approval setting. The number used is
                // returned as a result set before the counter moves.
                sqty = "create  procedure [dbo].[RQSAVENEW](@propertyid int,@Store nvarchar(10),@remark nvarchar(50),@uid nvarchar(10),@dt datetime,@EFLAG nvarchar(1),@ERefNo nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @totamt float \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @amt float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " Declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " DECLARE @QOHEFF float \n";
                sqty = sqty + " DECLARE @QOHRATE float \n";
                sqty = sqty + " Declare @IndentApproval bit \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @totamt =0 \n";
                // A scalar subquery on POS_Config, which assumes a single row there; a subquery
                // that returns more than one row raises an error. A null setting fails the 'true'
                // test below and yields status 'O'.
                sqty = sqty + " set @IndentApproval=(select Indent_Approval from POS_Config) \n";
                sqty = sqty + " set @ORDNO='' \n";
                // An edit deletes the header and lines of @ERefNo; both are rewritten below.
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   Delete from POS_INV_ORDER_MST where Property_ID=@propertyid and S_Code=@store and REF_NO=@ERefNo and TRN_TYPE='IN' \n";
                sqty = sqty + "   Delete from POS_INV_ORDER_TRN where Property_ID=@propertyid and S_Code=@store and REF_NO=@ERefNo  and TRN_TYPE='IN'  \n";
                sqty = sqty + " End \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,Extra1  from @tmpitem ) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + "       set @ORDNO=@ERefNo \n";
                sqty = sqty + " else \n";
                sqty = sqty + "       set @ORDNO =(select REF_NO from POS_INV_REF where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='IN') \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                // The header total uses quantity and rate as entered, before unit conversion, so 2
                // at 40 adds 80 whatever the item's main unit is. The line AMOUNT below uses the
                // converted figures, so the two can differ.
                sqty = sqty + "     set @totamt =@totamt+@qty*@rate \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @amt=@QOHEFF*@QOHRATE \n";
                // TAXID and DISC are stored as 0, SUB_QTY keeps the entered quantity, and BAL
                // starts at the converted quantity.
                sqty = sqty + "     insert into POS_INV_ORDER_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL,DISC,SUB_QTY)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@amt,0,@ItemRem,'IN',@UOM,@QOHEFF,0,@qty) \n";
                sqty = sqty + "     set @SN=@SN+1 \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                // Comparing a bit with the string 'true' converts the string to 1, so a set
                // Indent_Approval gives status 'A' and anything else gives 'O'. POSAVENEW later
                // moves an 'IN' order to 'P' when a 'PO' names it in @INNO.
                sqty = sqty + " if @IndentApproval ='true' \n";
                sqty = sqty + "       insert into POS_INV_ORDER_MST(PROPERTY_ID,S_CODE,DT,REF_NO,STS,REMARK,UID,AUTHUID,TRN_TYPE,Total)VALUES(@propertyid,@Store,@DT,@ORDNO,'A',@remark,@uid,@uid,'IN',@totamt) \n";
                sqty = sqty + " else \n";
                sqty = sqty + "       insert into POS_INV_ORDER_MST(PROPERTY_ID,S_CODE,DT,REF_NO,STS,REMARK,UID,AUTHUID,TRN_TYPE,Total)VALUES(@propertyid,@Store,@DT,@ORDNO,'O',@remark,@uid,@uid,'IN',@totamt) \n";
                // The SELECT runs before the counter advances, so it returns the number just
                // stored.
                sqty = sqty + " select @ORDNO \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set  REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='IN'\n";
                sqty = sqty + " End \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("RQSAVENEW", sqty);
            //IndentApproval
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // IndentApproval rewrites the lines of an existing 'IN' order: the header status
                // goes to 'O', and the lines are replaced by those in @tmpitem. The header is
                // otherwise left as RQSAVENEW saved it, including its Total, and no result set is
                // returned.
                sqty = "create  procedure [dbo].[IndentApproval](@propertyid int,@Store nvarchar(10),@remark nvarchar(50),@uid nvarchar(10),@dt datetime,@EFLAG nvarchar(1),@ERefNo nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @totamt float \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @amt float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " Declare @IndentApproval bit \n";
                sqty = sqty + " Declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " DECLARE @QOHEFF float \n";
                sqty = sqty + " DECLARE @QOHRATE float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @totamt =0 \n";
                sqty = sqty + " set @IndentApproval=(select Indent_Approval from POS_Config) \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                // Only the header's status changes here; its remark, user and total keep their
                // saved values.
                sqty = sqty + "   Update  POS_INV_ORDER_MST Set STS='O' where Property_ID=@propertyid and S_Code=@store and REF_NO=@ERefNo and TRN_TYPE='IN' \n";
                sqty = sqty + "   Delete from POS_INV_ORDER_TRN where Property_ID=@propertyid and S_Code=@store and REF_NO=@ERefNo  and TRN_TYPE='IN'  \n";
                sqty = sqty + " End \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,Extra1  from @tmpitem ) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                // The number is always @ERefNo, whatever @EFLAG holds, and the counter never
                // advances. Only the 'E' path deletes the old lines first, so any other flag adds
                // the new lines alongside the existing ones.
                sqty = sqty + " set @ORDNO=@ERefNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "     set @totamt =@totamt+@qty*@rate \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @amt=@QOHEFF*@QOHRATE \n";
                sqty = sqty + "     insert into POS_INV_ORDER_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL,DISC,SUB_QTY)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@amt,0,@ItemRem,'IN',@UOM,@QOHEFF,0,@qty) \n";
                sqty = sqty + "     set @SN=@SN+1 \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("IndentApproval", sqty);
            sqty = "";
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // MRSAVENEW records an 'SP' receipt. It writes stock rows that add to
                // POS_INV_ITEM_QOH, tax and bill rows, and a vendor ledger entry. When @PONO is
                // given, it also consumes that 'PO' order's line balances. Gate entry and challan
                // details go straight onto the bill row. The number used is returned as a result
                // set before the counter moves.
                sqty = "create  procedure [dbo].[MRSAVENEW](@propertyid int,@dt datetime,@Store nvarchar(10),@remark nvarchar(50),@IPADD nvarchar(20),@uid nvarchar(10),@Vendor nvarchar(10),@SuppRefNo nvarchar(20),@Gflag nvarchar(1),@payMode nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@PONO nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly,@tmptax POS_TMP_TAX_Type readonly,@GENO nvarchar(20),@GEDATE nvarchar(20),@CHALLANNO nvarchar(20),@CHALLANDATE nvarchar(20)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxtype int \n";
                sqty = sqty + " declare @tax1 money \n";
                sqty = sqty + " declare @tax2 money \n";
                sqty = sqty + " declare @tax3 money \n";
                sqty = sqty + " declare @tax money \n";
                sqty = sqty + " declare @taxTmp int \n";
                sqty = sqty + " declare @taxTyp nvarchar(1) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " declare @TotAmt float \n";
                sqty = sqty + " declare @disc float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " declare @DiscAmt float \n";
                sqty = sqty + " declare @totDisc float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " declare @Batch_No nvarchar(20) \n";
                sqty = sqty + " set @Batch_No=''\n";
                sqty = sqty + " declare @Batch_UOM nvarchar(20) \n";
                sqty = sqty + " declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " declare @QOHEFF float \n";
                sqty = sqty + " declare @QOHRATE float \n";
                sqty = sqty + " declare @BatchQty float \n";
                sqty = sqty + " declare @subItem int \n";
                sqty = sqty + " declare @Salerate float \n";
                sqty = sqty + " declare @expdate datetime \n";
                sqty = sqty + " declare @mfgdate datetime \n";
                sqty = sqty + " declare @MRP float \n";
                sqty = sqty + " declare @ItemTax float \n";
                sqty = sqty + " declare @OperationType nvarchar(1) \n";
                sqty = sqty + " set @totDisc=0 \n";
                sqty = sqty + " set @ItemTax=0 \n";
                // Edit pass: every old line of @ERefNo is first taken back out of stock. Then the
                // reference's rows in four tables are cleared, so the new lines can be written
                // under the same number.
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                // Like the return's edit pass, this is limited to the given property, store and
                // exact dt. Lines stored under another dt are not reversed here, but the bulk
                // delete further down still removes them.
                sqty = sqty + " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE  from POS_INV_ITEM_TRN where REF_NO=@ERefNo and TRN_TYPE='SP' and Property_id=@propertyid and S_Code=@Store and dt=@dt ) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                // The QOHAMT reversal treats DISC as an absolute amount. For example, quantity 10
                // at rate 5 with DISC 2 removes 48.
                sqty = sqty + "     set @TotAmt=@qty*@rate-@disc \n";
                sqty = sqty + "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and TRN_TYPE='SP' and Property_id=@propertyid and S_Code=@Store and dt=@dt  \n";
                // Subtracts the converted quantity, which undoes the addition made when the line
                // was saved.
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@TotAmt where S_Code=@store and id=@itemcode and Property_ID=@propertyid \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                // The bulk deletes are wider than the cursor. Item and bill rows are matched by
                // reference, type and property; ledger rows by reference and property; and tax
                // rows by reference alone, across every store and property.
                sqty = sqty + " Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo  and TRN_TYPE='SP' and Property_id=@propertyid  \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo  and TRN_TYPE='SP'  and Property_id=@propertyid  \n";
                sqty = sqty + " delete from POS_INV_Vendor_Ledger Where Ref_no=@ERefNo  and Propertyid=@propertyid  \n";
                sqty = sqty + " delete from POS_INV_TAX_TRN Where REF_NO=@ERefNo  \n";
                sqty = sqty + " End \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                // ACT_RATE is fetched into @ItemTax and lands in the line's Taxes column. The
                // other columns mean the same as in the return procedure.
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,EXTRA1,Disc,ACT_RATE  from @tmpitem) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc,@ItemTax \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where S_CODE =@Store  and TRN_TYPE='SP' and Property_ID=@propertyid) \n";
                sqty = sqty + " else \n";
                sqty = sqty + "   set @ORDNO =@ERefNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "     declare @tmpbatch nvarchar(20) \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @ActRate = @QOHEFF * @QOHRATE  \n";
                sqty = sqty + "     set @TotAmt=@TotAmt+(@QOHEFF * @QOHRATE) -(@QOHEFF * @QOHRATE*@disc/100) \n";
                // When a PO number is given, the item's 'PO' line balance drops by the quantity as
                // entered on this receipt. An item that appears on two lines is subtracted twice.
                // An item not on the PO matches no line and changes nothing.
                sqty = sqty + "     if @PONO<>'' \n";
                sqty = sqty + "     update POS_INV_ORDER_TRN set BAl=BAL-@qty where REF_No=@PONO and S_CODE=@Store and Code=@ItemCode and TRN_TYPE='PO' and property_ID=@propertyid \n";
                // AMOUNT is the converted quantity times the converted rate; SAL_RATE keeps the
                // rate as entered and BAL_QTY the entered quantity.
                sqty = sqty + "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,STS,BAL_QTY,BATCH_NO,DISC,SAL_RATE,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@ActRate,@taxstru,@ItemRem,'SP',@UOM,'B',@qty,'',@Disc,@rate,@ItemTax) \n";
                // Apply_LastPurchase is read from POS_Config on every line. When it is set, the
                // item's Last_Rate becomes this line's converted rate, so with several lines for
                // one item the last one wins.
                sqty = sqty + "     declare @applylastpurchaserate bit \n";
                sqty = sqty + "     set @applylastpurchaserate=(select Apply_LastPurchase from POS_Config) \n";
                sqty = sqty + "     if @applylastpurchaserate='true' \n";
                sqty = sqty + "     Begin \n";
                sqty = sqty + "               update POS_INV_Item_MST set Last_Rate=@QOHRATE where id=@itemcode \n";
                sqty = sqty + "     End \n";
                sqty = sqty + "     set @SN=@SN+1 \n";
                sqty = sqty + "     set @Batch_UOM=(Select P_UOM from POS_INV_ITEM_MST where  ID=@ItemCode) \n";
                sqty = sqty + "     set @BatchQty=(Select dbo.UOM_CONVERSION(@UOM,@Batch_UOM,@qty)) \n";
                // This cursor serves as an existence check for the item's QOH row in this store
                // and property. If the fetch returns a row, the quantity and value are added to
                // it; otherwise a new row is created with them, so receiving 10 at 5 of a new item
                // inserts QOH 10 and QOHAMT 50. Closing and deallocating at the end of each pass
                // frees the name, so the same DECLARE works on the next pass.
                sqty = sqty + "     declare ItemQoh cursor for select ID from POS_INV_ITEM_QOH where S_Code=@store and ID=@itemcode and Property_ID=@propertyid \n";
                sqty = sqty + "     Open ItemQoh \n";
                sqty = sqty + "     fetch next from ItemQoh into @TmpItemCode \n";
                sqty = sqty + "     if @@fetch_status =0 \n";
                sqty = sqty + "       begin \n";
                sqty = sqty + "           update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@QOHEFF*@QOHRATE where S_Code=@store and id=@itemcode  and Property_ID=@propertyid \n";
                sqty = sqty + "       End \n";
                sqty = sqty + "     else \n";
                sqty = sqty + "       begin \n";
                sqty = sqty + "           insert into POS_INV_ITEM_QOH(ID,S_Code,QOH,QOHAMT,Inactive,Property_ID) values(@Itemcode,@Store,@QOHEFF,@QOHEFF*@QOHRATE,0,@propertyid)  \n";
                sqty = sqty + "       End \n";
                sqty = sqty + "     close ItemQoh \n";
                sqty = sqty + "     Deallocate ItemQoh \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc,@ItemTax \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                sqty = sqty + " open taxtrn \n";
                sqty = sqty + " declare @tottaxable money \n";
                sqty = sqty + " declare @taxper float \n";
                sqty = sqty + " declare @tottax money \n";
                sqty = sqty + " declare @cgst money \n";
                sqty = sqty + " declare @sgst money \n";
                sqty = sqty + " declare @igst money \n";
                sqty = sqty + " declare @freight money \n";
                sqty = sqty + " declare @othtax money \n";
                sqty = sqty + " declare @vat money \n";
                sqty = sqty + " declare @totaltax money \n";
                sqty = sqty + " set @cgst=0 \n";
                sqty = sqty + " set @sgst=0 \n";
                sqty = sqty + " set @igst=0 \n";
                sqty = sqty + " set @freight=0 \n";
                sqty = sqty + " set @othtax=0 \n";
                sqty = sqty + " set @vat=0 \n";
                sqty = sqty + " set @totaltax=0\n";
                sqty = sqty + " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + " while @@FETCH_STATUS =0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "       if @taxtype='0' \n";
                sqty = sqty + "           set @cgst=@cgst+@tottax \n";
                sqty = sqty + "       else if @taxtype='1' \n";
                sqty = sqty + "           set @sgst=@sgst+@tottax \n";
                sqty = sqty + "       else if @taxtype='2' \n";
                sqty = sqty + "           set @igst=@igst+@tottax \n";
                sqty = sqty + "       else if @taxtype='3' \n";
                sqty = sqty + "           set @vat=@vat+@tottax \n";
                sqty = sqty + "       else if @taxtype='10' \n";
                sqty = sqty + "           set @freight=@freight+@tottax \n";
                sqty = sqty + "       else  \n";
                sqty = sqty + "           set @othtax=@othtax+@tottax \n";
                sqty = sqty + "       set @totaltax=@totaltax+@tottax \n";
                sqty = sqty + "       insert into POS_INV_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@dt,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                sqty = sqty + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " Close taxtrn \n";
                sqty = sqty + " deallocate taxtrn \n";
                // Line totals after percentage discount, plus every tax. For example, 10 at 5 with
                // Disc 2 gives 49; adding two taxes of 2.45 gives 53.9 before rounding.
                sqty = sqty + " set @TotAmt=@TotAmt+@totaltax \n";
                sqty = sqty + " declare @roundby float \n";
                sqty = sqty + " declare @strby nvarchar(1) \n";
                sqty = sqty + " declare @FnlTot float \n";
                // dbo.GetRoundOff receives the total together with the Round_Dbl and Round_BY
                // settings from POS_Config. Its result is then rounded to two decimals on both the
                // bill row and the ledger row.
                sqty = sqty + " set @roundby=(select Round_Dbl from POS_Config) \n";
                sqty = sqty + " set @strby=(select Round_BY from POS_Config) \n";
                sqty = sqty + " set @TotAmt= (select dbo.GetRoundOff(@TotAmt,@roundby,@strby)) \n";
                // Here the Tax column carries @totaltax, all taxes together, alongside the
                // per-type columns, and @PONO goes into Order_No.
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,AMOUNT,Time,PAY_MODE,Order_No,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status,GATE_ENTRY,GATE_DATE,CHALLAN_NO,CHALLAN_DATE)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'SP',@Vendor,@SuppRefNo,round(@TotAmt,2),GetDate(),@Paymode,@PONO,@totaltax,@totDisc,@cgst,@sgst,@igst,@freight,@vat,'B',@GENO,@GEDATE,@CHALLANNO,@CHALLANDATE) \n";
                // The ledger row records the bill amount as RecAmount, with PayAmount 0 and flag
                // 'R', for the vendor. On an edit, the pass above deletes the earlier row before
                // this one is written.
                sqty = sqty + " insert into POS_INV_Vendor_Ledger(PROPERTYID,Ref_No,DT,PayAmount,RecAmount,Flag,VendorID,Time,UID,Vendor_RefNo)VALUES(@propertyid,@ORDNO,@DT,0,round(@TotAmt,2),'R',@Vendor,GetDate(),@uid,@SuppRefNo) \n";
                // The balances were already reduced line by line. The order header becomes 'P'
                // only when the BAL sum across its lines is exactly 0. A sum above or below 0, or
                // null when no line matches, leaves the status as it was.
                sqty = sqty + " if @PONO <>'' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   declare @balqty float \n";
                sqty = sqty + "   set @balqty=0 \n";
                sqty = sqty + "   set @balqty =(select sum(Bal) from POS_INV_ORDER_TRN where REF_No=@PONO and S_CODE=@Store and TRN_TYPE='PO') \n";
                sqty = sqty + "   if @balqty = 0 \n";
                sqty = sqty + "       Update POS_INV_ORDER_MST set STS='P' where REF_NO=@PONO and S_CODE=@Store and TRN_TYPE='PO' \n";
                sqty = sqty + " End \n";
                sqty = sqty + " select @ORDNO \n";
                // The counter advances for new receipts only, after the SELECT has already
                // returned the number used.
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='SP'\n";
                sqty = sqty + " End \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("MRSAVENEW", sqty);
            //Goods Receipt
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // GRSAVENEW records a 'GR' receipt with the same steps as MRSAVENEW, but without
                // the vendor ledger entry, the gate entry and challan fields, and the returned
                // result set. Taxes on each line stay 0 because ACT_RATE is not read into
                // @ItemTax.
                sqty = "create  procedure [dbo].[GRSAVENEW](@propertyid int,@dt datetime,@Store nvarchar(10),@remark nvarchar(50),@IPADD nvarchar(20),@uid nvarchar(10),@Vendor nvarchar(10),@SuppRefNo nvarchar(20),@Gflag nvarchar(1),@payMode nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@PONO nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly,@tmptax POS_TMP_TAX_Type readonly) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxtype int \n";
                sqty = sqty + " declare @tax1 money \n";
                sqty = sqty + " declare @tax2 money \n";
                sqty = sqty + " declare @tax3 money \n";
                sqty = sqty + " declare @tax money \n";
                sqty = sqty + " declare @taxTmp int \n";
                sqty = sqty + " declare @taxTyp nvarchar(1) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " declare @TotAmt float \n";
                sqty = sqty + " declare @disc float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " declare @DiscAmt float \n";
                sqty = sqty + " declare @totDisc float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " declare @Batch_No nvarchar(20) \n";
                sqty = sqty + " set @Batch_No=''\n";
                sqty = sqty + " declare @Batch_UOM nvarchar(20) \n";
                sqty = sqty + " declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " declare @QOHEFF float \n";
                sqty = sqty + " declare @QOHRATE float \n";
                sqty = sqty + " declare @BatchQty float \n";
                sqty = sqty + " declare @subItem int \n";
                sqty = sqty + " declare @Salerate float \n";
                sqty = sqty + " declare @expdate datetime \n";
                sqty = sqty + " declare @mfgdate datetime \n";
                sqty = sqty + " declare @MRP float \n";
                sqty = sqty + " declare @ItemTax float \n";
                sqty = sqty + " declare @OperationType nvarchar(1) \n";
                sqty = sqty + " set @totDisc=0 \n";
                sqty = sqty + " set @ItemTax=0 \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                // The edit pass reverses 'GR' lines for the same property, store and exact dt,
                // using the same per-line arithmetic as MRSAVENEW.
                sqty = sqty + " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE  from POS_INV_ITEM_TRN where REF_NO=@ERefNo and TRN_TYPE='GR' and Property_id=@propertyid and S_Code=@Store and dt=@dt ) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @TotAmt=@qty*@rate-@disc \n";
                sqty = sqty + "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and TRN_TYPE='GR' and Property_id=@propertyid and S_Code=@Store and dt=@dt  \n";
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@TotAmt where S_Code=@store and id=@itemcode and Property_ID=@propertyid \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                // Unlike MRSAVENEW, the bill and tax deletes here are limited to this store, and
                // the bill delete also to this dt. Old stock rows are removed only by the per-line
                // delete inside the cursor above.
                sqty = sqty + " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and S_Code=@Store and TRN_TYPE='GR'  and Property_id=@propertyid and dt=@dt \n";
                sqty = sqty + " delete from POS_INV_TAX_TRN Where REF_NO=@ERefNo and S_Code=@Store and property_id=@propertyid \n";
                sqty = sqty + " End \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                // New lines read the same columns as in MRSAVENEW except ACT_RATE.
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,EXTRA1,Disc  from @tmpitem) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where S_CODE =@Store  and TRN_TYPE='GR' and Property_ID=@propertyid) \n";
                sqty = sqty + " else \n";
                sqty = sqty + "   set @ORDNO =@ERefNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "     declare @tmpbatch nvarchar(20) \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "       set @ActRate = @QOHEFF * @QOHRATE  \n";
                sqty = sqty + "     set @TotAmt=@TotAmt+(@QOHEFF * @QOHRATE) -(@QOHEFF * @QOHRATE*@disc/100) \n";
                sqty = sqty + "     if @PONO<>'' \n";
                sqty = sqty + "     update POS_INV_ORDER_TRN set BAl=BAL-@qty where REF_No=@PONO and S_CODE=@Store and Code=@ItemCode and TRN_TYPE='PO' and property_ID=@propertyid \n";
                sqty = sqty + "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,STS,BAL_QTY,BATCH_NO,DISC,SAL_RATE,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@ActRate,@taxstru,@ItemRem,'GR',@UOM,'B',@qty,'',@Disc,@rate,@ItemTax) \n";
                sqty = sqty + "     declare @applylastpurchaserate bit \n";
                sqty = sqty + "     set @applylastpurchaserate=(select Apply_LastPurchase from POS_Config) \n";
                sqty = sqty + "     if @applylastpurchaserate='true' \n";
                sqty = sqty + "     Begin \n";
                sqty = sqty + "               update POS_INV_Item_MST set Last_Rate=@QOHRATE where id=@itemcode \n";
                sqty = sqty + "     End \n";
                sqty = sqty + "     set @SN=@SN+1 \n";
                sqty = sqty + "     set @Batch_UOM=(Select P_UOM from POS_INV_ITEM_MST where  ID=@ItemCode) \n";
                sqty = sqty + "     set @BatchQty=(Select dbo.UOM_CONVERSION(@UOM,@Batch_UOM,@qty)) \n";
                sqty = sqty + "     declare ItemQoh cursor for select ID from POS_INV_ITEM_QOH where S_Code=@store and ID=@itemcode and Property_ID=@propertyid \n";
                sqty = sqty + "     Open ItemQoh \n";
                sqty = sqty + "     fetch next from ItemQoh into @TmpItemCode \n";
                sqty = sqty + "     if @@fetch_status =0 \n";
                sqty = sqty + "       begin \n";
                sqty = sqty + "           update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@QOHEFF*@QOHRATE where S_Code=@store and id=@itemcode  and Property_ID=@propertyid \n";
                sqty = sqty + "       End \n";
                sqty = sqty + "     else \n";
                sqty = sqty + "       begin \n";
                sqty = sqty + "           insert into POS_INV_ITEM_QOH(ID,S_Code,QOH,QOHAMT,Inactive,Property_ID) values(@Itemcode,@Store,@QOHEFF,@QOHEFF*@QOHRATE,0,@propertyid)  \n";
                sqty = sqty + "       End \n";
                sqty = sqty + "     close ItemQoh \n";
                sqty = sqty + "     Deallocate ItemQoh \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                sqty = sqty + " open taxtrn \n";
                sqty = sqty + " declare @tottaxable money \n";
                sqty = sqty + " declare @taxper float \n";
                sqty = sqty + " declare @tottax money \n";
                sqty = sqty + " declare @cgst money \n";
                sqty = sqty + " declare @sgst money \n";
                sqty = sqty + " declare @igst money \n";
                sqty = sqty + " declare @freight money \n";
                sqty = sqty + " declare @othtax money \n";
                sqty = sqty + " declare @vat money \n";
                sqty = sqty + " declare @totaltax money \n";
                sqty = sqty + " set @cgst=0 \n";
                sqty = sqty + " set @sgst=0 \n";
                sqty = sqty + " set @igst=0 \n";
                sqty = sqty + " set @freight=0 \n";
                sqty = sqty + " set @othtax=0 \n";
                sqty = sqty + " set @vat=0 \n";
                sqty = sqty + " set @totaltax=0\n";
                sqty = sqty + " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + " while @@FETCH_STATUS =0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "       if @taxtype='0' \n";
                sqty = sqty + "           set @cgst=@cgst+@tottax \n";
                sqty = sqty + "       else if @taxtype='1' \n";
                sqty = sqty + "           set @sgst=@sgst+@tottax \n";
                sqty = sqty + "       else if @taxtype='2' \n";
                sqty = sqty + "           set @igst=@igst+@tottax \n";
                sqty = sqty + "       else if @taxtype='3' \n";
                sqty = sqty + "           set @vat=@vat+@tottax \n";
                sqty = sqty + "       else if @taxtype='10' \n";
                sqty = sqty + "           set @freight=@freight+@tottax \n";
                sqty = sqty + "       else  \n";
                sqty = sqty + "           set @othtax=@othtax+@tottax \n";
                sqty = sqty + "       set @totaltax=@totaltax+@tottax \n";
                sqty = sqty + "       insert into POS_INV_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@dt,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                sqty = sqty + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " Close taxtrn \n";
                sqty = sqty + " deallocate taxtrn \n";
                sqty = sqty + " set @TotAmt=@TotAmt+@totaltax \n";
                sqty = sqty + " declare @roundby float \n";
                sqty = sqty + " declare @strby nvarchar(1) \n";
                sqty = sqty + " declare @FnlTot float \n";
                sqty = sqty + " set @roundby=(select Round_Dbl from POS_Config) \n";
                sqty = sqty + " set @strby=(select Round_BY from POS_Config) \n";
                sqty = sqty + " set @TotAmt= (select dbo.GetRoundOff(@TotAmt,@roundby,@strby)) \n";
                // The Tax column again carries total tax, and @PONO goes into Order_No; the PO
                // closure test below matches MRSAVENEW.
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,AMOUNT,Time,PAY_MODE,Order_No,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'GR',@Vendor,@SuppRefNo,round(@TotAmt,2),GetDate(),@Paymode,@PONO,@totaltax,@totDisc,@cgst,@sgst,@igst,@freight,@vat,'B') \n";
                sqty = sqty + " if @PONO <>'' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   declare @balqty float \n";
                sqty = sqty + "   set @balqty=0 \n";
                sqty = sqty + "   set @balqty =(select sum(Bal) from POS_INV_ORDER_TRN where REF_No=@PONO and S_CODE=@Store and TRN_TYPE='PO') \n";
                sqty = sqty + "   if @balqty = 0 \n";
                sqty = sqty + "       Update POS_INV_ORDER_MST set STS='P' where REF_NO=@PONO and S_CODE=@Store and TRN_TYPE='PO' \n";
                sqty = sqty + " End \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='GR'\n";
                sqty = sqty + " End \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("GRSAVENEW", sqty);
            //Goods Receipt Bill
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // GRSAVEBILL records a 'GB' bill: item rows, tax rows and a bill row under a 'GB'
                // number, plus a link from each receipt number listed in the lines to this bill.
                // It changes neither POS_INV_ITEM_QOH nor any PO balance.
                sqty = "create  procedure [dbo].[GRSAVEBILL](@propertyid int,@dt datetime,@Store nvarchar(10),@remark nvarchar(50),@IPADD nvarchar(20),@uid nvarchar(10),@Vendor nvarchar(10),@SuppRefNo nvarchar(20),@Gflag nvarchar(1),@payMode nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@PONO nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly,@tmptax POS_TMP_TAX_Type readonly) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxtype int \n";
                sqty = sqty + " declare @tax1 money \n";
                sqty = sqty + " declare @tax2 money \n";
                sqty = sqty + " declare @tax3 money \n";
                sqty = sqty + " declare @tax money \n";
                sqty = sqty + " declare @taxTmp int \n";
                sqty = sqty + " declare @taxTyp nvarchar(1) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " declare @TotAmt float \n";
                sqty = sqty + " declare @disc float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " declare @DiscAmt float \n";
                sqty = sqty + " declare @totDisc float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " declare @Batch_No nvarchar(20) \n";
                sqty = sqty + " set @Batch_No=''\n";
                sqty = sqty + " declare @Batch_UOM nvarchar(20) \n";
                sqty = sqty + " declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " declare @QOHEFF float \n";
                sqty = sqty + " declare @QOHRATE float \n";
                sqty = sqty + " declare @BatchQty float \n";
                sqty = sqty + " declare @subItem int \n";
                sqty = sqty + " declare @Salerate float \n";
                sqty = sqty + " declare @expdate datetime \n";
                sqty = sqty + " declare @mfgdate datetime \n";
                sqty = sqty + " declare @MRP float \n";
                sqty = sqty + " declare @ItemTax float \n";
                sqty = sqty + " declare @OperationType nvarchar(1) \n";
                sqty = sqty + " set @totDisc=0 \n";
                sqty = sqty + " set @ItemTax=0 \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";                
                // The edit pass has no per-line reversal, since saving moved no stock. Item, bill
                // and tax rows of the reference are deleted outright: all three limited to the
                // store, and item and bill rows also to the dt.
                sqty = sqty + " Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo  and TRN_TYPE='GB' and Property_id=@propertyid and S_Code=@Store and dt=@dt  \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and S_Code=@Store and TRN_TYPE='GB'  and Property_id=@propertyid and dt=@dt \n";
                sqty = sqty + " delete from POS_INV_TAX_TRN Where REF_NO=@ERefNo and S_Code=@Store and property_id=@propertyid \n";
                sqty = sqty + " End \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " declare @GBillNo nvarchar(20) \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,EXTRA1,Disc  from @tmpitem) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where S_CODE =@Store  and TRN_TYPE='GB' and Property_ID=@propertyid) \n";
                sqty = sqty + " else \n";
                sqty = sqty + "   set @ORDNO =@ERefNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "     declare @tmpbatch nvarchar(20) \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @ActRate = @QOHEFF * @QOHRATE  \n";
                sqty = sqty + "     set @TotAmt=@TotAmt+(@QOHEFF * @QOHRATE) -(@QOHEFF * @QOHRATE*@disc/100) \n";
                // Lines are stored with the same column layout as receipt lines. ACT_RATE is not
                // read, so Taxes stays at the 0 set above.
                sqty = sqty + "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,STS,BAL_QTY,BATCH_NO,DISC,SAL_RATE,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@ActRate,@taxstru,@ItemRem,'GR',@UOM,'B',@qty,'',@Disc,@rate,@ItemTax) \n";
                sqty = sqty + "     set @SN=@SN+1 \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                // DISTINCT gives one pass per receipt number in EXTRA2, however many lines share
                // it. Each number gets a POS_INV_MRN_BILL row linking it to this bill, and its
                // 'GR' bill row in this store receives this bill's number in Bill_No.
                sqty = sqty + " declare gbilltrn cursor for select distinct extra2 from @tmpitem \n";
                sqty = sqty + " open gbilltrn \n";
                sqty = sqty + " fetch next from gbilltrn into @GBillNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   insert into POS_INV_MRN_BILL(Property_ID,S_CODE,DT,REF_NO,TRN_No) values(@propertyid,@store,@dt,@ORDNO,@GBillNo) \n";
                sqty = sqty + "   update POS_INV_BILL_TRN set Bill_No=@ORDNO where S_CODE=@Store and REF_NO=@GBillNo and TRN_TYPE='GR' \n";
                sqty = sqty + "   fetch next from gbilltrn into @GBillNo \n";
                sqty = sqty + " end \n";
                sqty = sqty + " close gbilltrn \n";
                sqty = sqty + " deallocate gbilltrn \n";
                sqty = sqty + " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                sqty = sqty + " open taxtrn \n";
                sqty = sqty + " declare @tottaxable money \n";
                sqty = sqty + " declare @taxper float \n";
                sqty = sqty + " declare @tottax money \n";
                sqty = sqty + " declare @cgst money \n";
                sqty = sqty + " declare @sgst money \n";
                sqty = sqty + " declare @igst money \n";
                sqty = sqty + " declare @freight money \n";
                sqty = sqty + " declare @othtax money \n";
                sqty = sqty + " declare @vat money \n";
                sqty = sqty + " declare @totaltax money \n";
                sqty = sqty + " set @cgst=0 \n";
                sqty = sqty + " set @sgst=0 \n";
                sqty = sqty + " set @igst=0 \n";
                sqty = sqty + " set @freight=0 \n";
                sqty = sqty + " set @othtax=0 \n";
                sqty = sqty + " set @vat=0 \n";
                sqty = sqty + " set @totaltax=0\n";
                sqty = sqty + " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + " while @@FETCH_STATUS =0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "       if @taxtype='0' \n";
                sqty = sqty + "           set @cgst=@cgst+@tottax \n";
                sqty = sqty + "       else if @taxtype='1' \n";
                sqty = sqty + "           set @sgst=@sgst+@tottax \n";
                sqty = sqty + "       else if @taxtype='2' \n";
                sqty = sqty + "           set @igst=@igst+@tottax \n";
                sqty = sqty + "       else if @taxtype='3' \n";
                sqty = sqty + "           set @vat=@vat+@tottax \n";
                sqty = sqty + "       else if @taxtype='10' \n";
                sqty = sqty + "           set @freight=@freight+@tottax \n";
                sqty = sqty + "       else  \n";
                sqty = sqty + "           set @othtax=@othtax+@tottax \n";
                sqty = sqty + "       set @totaltax=@totaltax+@tottax \n";
                sqty = sqty + "       insert into POS_INV_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@dt,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                sqty = sqty + "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " Close taxtrn \n";
                sqty = sqty + " deallocate taxtrn \n";
                sqty = sqty + " set @TotAmt=@TotAmt+@totaltax \n";
                sqty = sqty + " declare @roundby float \n";
                sqty = sqty + " declare @strby nvarchar(1) \n";
                sqty = sqty + " declare @FnlTot float \n";
                sqty = sqty + " set @roundby=(select Round_Dbl from POS_Config) \n";
                sqty = sqty + " set @strby=(select Round_BY from POS_Config) \n";
                sqty = sqty + " set @TotAmt= (select dbo.GetRoundOff(@TotAmt,@roundby,@strby)) \n";
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,AMOUNT,Time,PAY_MODE,Order_No,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'GB',@Vendor,@SuppRefNo,round(@TotAmt,2),GetDate(),@Paymode,@PONO,@totaltax,@totDisc,@cgst,@sgst,@igst,@freight,@vat,'B') \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='GB'\n";
                sqty = sqty + " End \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("GRSAVEBILL", sqty);
            //Stock Transfer
            sqty = "";
            sqty = "";
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // TRSAVENEW moves items between stores, possibly across properties. Every line
                // becomes an 'ST' row at the source and a 'TR' row at the destination, both under
                // one number taken from the source store's 'ST' counter, plus one bill row on each
                // side. FindQOH counts 'ST' as an issue and 'TR' as a receipt; POS_INV_ITEM_QOH
                // itself changes only in the edit pass. The number used is returned as a result
                // set.
                sqty = "create  procedure [dbo].[TRSAVENEW](@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@fromproperty int,@toproperty int,@fromstore nvarchar(10),@ToStore nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@tmpitem POS_TMP_ITEM_Type readonly,@DepRefNo nvarchar(20)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(20) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " declare @store nvarchar(10) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " declare @TotAmt float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " declare @BatchNo nvarchar(20) \n";
                sqty = sqty + " Declare @Batch_No nvarchar(20) \n";
                sqty = sqty + " declare @disc float \n";
                sqty = sqty + " declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " Declare @Batch_UOM nvarchar(20) \n";
                sqty = sqty + " declare @BatchQty float \n";
                sqty = sqty + " declare @BalQty float \n";
                sqty = sqty + " declare @ErMessage nvarchar(50) \n";
                sqty = sqty + " declare @RecRefNo nvarchar(10) \n";
                sqty = sqty + " declare @SubItem int \n";
                sqty = sqty + " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                // The edit cursor reads the rows of @ERefNo whose TRN_TYPE is 'TE', with no store
                // or property filter. Each fetched row drives the deletions and QOH moves below,
                // and its S_CODE goes into the local @store.
                sqty = sqty + " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE,REC_REFNO from POS_INV_ITEM_TRN where REF_NO=@ERefNo and TRN_TYPE='TE') \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                // T-SQL declarations are not run-time steps. Variables declared inside this block
                // exist for the rest of the procedure, so the new-line loop can use @QOHEFF and
                // @QOHRATE even when @EFLAG is not 'E'.
                sqty = sqty + "     Declare @QOHEFF float \n";
                sqty = sqty + "     Declare @QOHRATE float \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @TotAmt=@qty*@rate-@qty*@rate*@disc/100 \n";
                // Each fetched row removes every 'ST' and 'TR' row of the reference for that item,
                // whatever its SNO or store.
                sqty = sqty + "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and CODE=@itemcode and TRN_TYPE='ST' \n";
                sqty = sqty + "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and CODE=@itemcode and TRN_TYPE='TR' \n";
                // The quantity goes back into the store recorded on the fetched row and out of
                // @ToStore. The value moved is the row's amount less a percentage discount, so 10
                // at 5 with DISC 10 moves 45. Both updates match on store and item only.
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@TotAmt where S_Code=@store and ID=@itemcode  \n";
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@TotAmt where S_Code=@ToStore and ID=@itemcode \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " Delete from POS_INV_ITEM_TRN where   Ref_no=@ERefNo and TRN_TYPE='ST' \n";
                sqty = sqty + " Delete from POS_INV_ITEM_TRN where   Ref_no=@ERefNo and TRN_TYPE='TR' \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN Where   Ref_no=@ERefNo and TRN_TYPE='ST' \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN Where   Ref_no=@ERefNo and TRN_TYPE='TR' \n";
                sqty = sqty + " End \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,taxID,Remark,extra1  from @tmpitem) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + "   set @ORDNO =@ERefNo \n";
                sqty = sqty + " else \n";
                // A new transfer takes the current 'ST' number of @fromStore within @fromproperty;
                // the update at the end advances that counter by store and type.
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where Property_ID=@fromproperty and S_CODE =@fromStore  and TRN_TYPE='ST') \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @BalQty = @QOHEFF*@QOHRATE \n";
                // Source side: the row goes to @fromproperty and @fromStore, with AMOUNT the
                // converted value and BAL_QTY the quantity as entered. The next statement writes
                // the mirror row at the destination with the same number and SNO.
                sqty = sqty + "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,Rec_refNo,BATCH_NO,DISC,Taxes)VALUES(@fromproperty,@dt,@ORDNO,@fromStore,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'ST',@UOM,@qty,'',@issueRefNo,'',0,0) \n";
                sqty = sqty + "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,Batch_no,DISC,Taxes)VALUES(@toproperty,@dt,@ORDNO,@ToStore,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'TR',@UOM,@qty,'','',0,0) \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                sqty = sqty + "   End \n";
                // Two bill rows record the transfer, each naming the other store in VENDORID and
                // carrying @DepRefNo in Supp_Refno. Amount comes from @TotAmt, which is set to 0
                // before the line loop and not changed within it.
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@fromproperty,@fromStore,@DT,@ORDNO,@remark,@uid,'ST',@toStore,@DepRefNo,GetDate(),@TotAmt,0,0,0,0,0,0,0,'B') \n";
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@toproperty,@toStore,@DT,@ORDNO,@remark,@uid,'TR',@fromStore,@DepRefNo,GetDate(),@TotAmt,0,0,0,0,0,0,0,'B') \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " declare @tmporderno nvarchar(20) \n";
                // Saved before the counter advances, so the SELECT below returns the number
                // actually stored on the rows.
                sqty = sqty + " set @tmporderno=@ORDNO \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@fromStore and TRN_TYPE='ST'\n";
                sqty = sqty + " End \n";
                sqty = sqty + " select @tmporderno \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("TRSAVENEW", sqty);
            sqty = "";
            sqty = "";
            sqty = "";
            sqty = "";
            sqty = "";
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // WESAVENEW records 'SW' rows and a bill row for one store under one number. Its
                // edit pass first puts old quantities back into stock and into their batch and
                // source rows. New lines make no QOH change here; FindQOH counts 'SW' as an issue.
                // The number used is returned as a result set before the counter moves.
                sqty = "create  procedure [dbo].[WESAVENEW](@propertyid int,@Store nvarchar(10),@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(10),@tmpitem POS_TMP_ITEM_TYPE READONLY) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(10) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxTmp int \n";
                sqty = sqty + " declare @taxTyp nvarchar(1) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " declare @BATCH_NO nvarchar(20) \n";
                sqty = sqty + " declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " declare @QOHEFF float  \n";
                sqty = sqty + " declare @QOHRATE float  \n";
                sqty = sqty + " declare @Batch_UOM nvarchar(20) \n";
                sqty = sqty + " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " declare @TotAmt float \n";
                sqty = sqty + " declare @BatchQty float \n";
                sqty = sqty + " declare @BatchNo nvarchar(20) \n";
                sqty = sqty + " declare @disc float \n";
                sqty = sqty + " declare @BalQty float \n";
                sqty = sqty + " declare @ErMessage nvarchar(50) \n";
                sqty = sqty + " declare @RecRefNo nvarchar(10) \n";
                sqty = sqty + " declare @SubItem int \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @TotAmt=0 \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " set @BatchNo='' \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                // Limited to 'SW' rows of this store. Each fetch also brings REC_REFNO, the
                // reference used below to find the row whose Bal_Qty is restored.
                sqty = sqty + " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE,REC_REFNO  from POS_INV_ITEM_TRN where REF_NO=@ERefNo and trn_type='SW' and S_Code=@Store) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @TotAmt=@qty*@rate \n";
                sqty = sqty + "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and trn_type='SW'\n";
                // Rows with a batch number restore the batch first. The quantity is converted to
                // the unit recorded in POS_BATCH_MASTER for that batch and item, then added to
                // both QTY and BAL of the store's POS_BATCH_TRN row. After that, the source row
                // carrying the same batch gets its Bal_Qty back and STS 'B'.
                sqty = sqty + "     if (@Batch_NO<>'') \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "       set @Batch_UOM=(Select UOM from POS_BATCH_MASTER where Batch_no=@Batch_No and Item_Code=@ItemCode) \n";
                sqty = sqty + "       set @BatchQty=(Select dbo.UOM_CONVERSION(@UOM,@Batch_UOM,@qty)) \n";
                sqty = sqty + "       update POS_BATCH_TRN set QTY=QTY+@BatchQty,BAL=BAL+@BatchQty where BATCH_NO=@BATCH_NO and ITEM_CODE=@itemcode and ST_CODE=@Store \n";
                sqty = sqty + "       Update POS_INV_ITEM_TRN Set Bal_Qty=BAL_QTY+@qty,STS='B' where REF_NO=@RecRefNo and CODE=@itemcode and Batch_No=@BATCH_NO\n";
                sqty = sqty + "     End \n";
                // Rows without a batch restore Bal_Qty on every row of the source reference for
                // this item, again setting STS to 'B'.
                sqty = sqty + "     if (@Batch_NO='') \n";
                sqty = sqty + "       Update POS_INV_ITEM_TRN Set Bal_Qty=BAL_QTY+@qty,STS='B' where REF_NO=@RecRefNo and CODE=@itemcode\n";
                // QOH gets the converted quantity back, and QOHAMT gets the stored quantity times
                // the stored rate.
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@TotAmt where S_Code=@store and ID=@itemcode \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and TRN_TYPE='SW' and S_Code=@Store \n";
                sqty = sqty + " End \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,taxID,Remark,Extra1  from @tmpitem) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=0 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + "   set @ORDNO=@ERefNo \n";
                sqty = sqty + " else \n";
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='SW') \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @BalQty = @QOHRATE*@QOHEFF \n";
                // Every new line is written with STS 'P' and the empty @BatchNo set at the start;
                // BAL_QTY keeps the quantity as entered.
                sqty = sqty + "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,Rec_RefNo,BATCH_NO,DISC)VALUES(@propertyid,@dt,@ORDNO,@store,@SN,@itemcode,@QOHEFF,@QOHEFF,@BalQty,'',@ItemRem,'SW',@UOM,@Qty,'P',@issueRefNo,@BatchNo,0) \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,Tax,Discount,cgst,sgst,igst,freight,vat,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'SW','','',GetDate(),@TotAmt,0,0,0,0,0,0,0,'B') \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                // Returns the number before the counter advances; only 'N' moves it.
                sqty = sqty + " select @ORDNO \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='SW'\n";
                sqty = sqty + " End \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("WESAVENEW", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // COSAVENEW records 'CO' rows for one store, takes their converted quantities out
                // of POS_INV_ITEM_QOH and writes a bill row. An edit pass first puts the old lines
                // back. The number used is returned as a result set.
                sqty = "create  procedure [dbo].[COSAVENEW](@Store nvarchar(10),@propertyid int,@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(10),@tmpitem POS_TMP_ITEM_TYPE READONLY) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(10) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxtype int \n";
                sqty = sqty + " declare @taxTmp int \n";
                sqty = sqty + " declare @taxTyp nvarchar(1) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " declare @BatchNo nvarchar(20) \n";
                sqty = sqty + " declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " declare @QOHEFF float \n";
                sqty = sqty + " declare @QOHRATE float \n";
                sqty = sqty + " declare @TotAmt float \n";
                sqty = sqty + " declare @disc float \n";
                sqty = sqty + " declare @Batch_UOM nvarchar(20) \n";
                sqty = sqty + " declare @BATCH_NO nvarchar(20) \n";
                sqty = sqty + " declare @BatchQty float \n";
                sqty = sqty + " declare @BalQty float \n";
                sqty = sqty + " declare @ErMessage nvarchar(50) \n";
                sqty = sqty + " declare @RecRefNo nvarchar(10) \n";
                sqty = sqty + " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                // The edit cursor takes every item row of @ERefNo, whatever its type, store or
                // property. The fetch writes each row's S_CODE into @Store, and every later
                // statement in the procedure uses that value.
                sqty = sqty + " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE,REC_REFNO  from POS_INV_ITEM_TRN where REF_NO=@ERefNo) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                // The value put back per line is the converted amount less a percentage discount.
                // For example, 10 at 5 with DISC 10 gives 45.
                sqty = sqty + "     set @TotAmt=@QOHEFF*@QOHRATE-@QOHEFF*@QOHRATE*@disc/100 \n";
                sqty = sqty + "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and S_Code=@Store and Property_ID=@propertyid \n";
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@TotAmt where S_Code=@store and ID=@itemcode and Property_ID=@propertyid \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and TRN_TYPE='CO' and Property_ID=@propertyid and S_CODE=@STORE\n";
                sqty = sqty + " End \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,Remark,Extra1 from @tmpitem ) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@ItemRem,@Uom \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + "   set @ORDNO =@ERefNo \n";
                sqty = sqty + " else \n";
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where S_CODE =@Store  and TRN_TYPE='CO' and Property_ID=@propertyid) \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @BalQty=@QOHEFF*@QOHRATE \n";
                // @TotAmt sums the converted value of every new line and becomes the bill's
                // Amount.
                sqty = sqty + "     set @TotAmt=@TotAmt+@QOHEFF*@QOHRATE \n";
                sqty = sqty + "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,Rec_RefNo,BATCH_No,DISC,STS,taxes)VALUES(@propertyid,@dt,@ORDNO,@store,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'CO',@UOM,@qty,@issueRefNo,@BatchNo,0,'P',0) \n";
                // QOH falls by the converted quantity in this store and property.
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@issueqty*@issuerat where S_Code=@store and ID=@itemcode  and Property_ID= @propertyid \n";
                sqty = sqty + "               set @SN=@SN+1 \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@ItemRem,@Uom \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,CGST,SGST,IGST,VAT,Freight,Discount,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'CO','','',GetDate(),@TotAmt,0,0,0,0,0,0,'B') \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " Select @ORDNO \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='CO' and Property_ID=@propertyid\n";
                sqty = sqty + " End \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("COSAVENEW", sqty);

            // This block builds the same text as the COSAVENEW block above and passes it to
            // CreateProcedure again under the same name.
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                sqty = "create  procedure [dbo].[COSAVENEW](@Store nvarchar(10),@propertyid int,@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(10),@tmpitem POS_TMP_ITEM_TYPE READONLY) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                sqty = sqty + " DECLARE @ORDNO NVARCHAR(10) \n";
                sqty = sqty + " DECLARE @TmpItemCode NVARCHAR(20) \n";
                sqty = sqty + " declare @taxcode nvarchar(10) \n";
                sqty = sqty + " declare @taxtype int \n";
                sqty = sqty + " declare @taxTmp int \n";
                sqty = sqty + " declare @taxTyp nvarchar(1) \n";
                sqty = sqty + " DECLARE @SN INT \n";
                sqty = sqty + " DECLARE @dtt datetime \n";
                sqty = sqty + " DECLARE @ActRate float \n";
                sqty = sqty + " DECLARE @ItemRem nvarchar(50) \n";
                sqty = sqty + " declare @BatchNo nvarchar(20) \n";
                sqty = sqty + " declare @PUR_UOM nvarchar(20) \n";
                sqty = sqty + " declare @QOHEFF float \n";
                sqty = sqty + " declare @QOHRATE float \n";
                sqty = sqty + " declare @TotAmt float \n";
                sqty = sqty + " declare @disc float \n";
                sqty = sqty + " declare @Batch_UOM nvarchar(20) \n";
                sqty = sqty + " declare @BATCH_NO nvarchar(20) \n";
                sqty = sqty + " declare @BatchQty float \n";
                sqty = sqty + " declare @BalQty float \n";
                sqty = sqty + " declare @ErMessage nvarchar(50) \n";
                sqty = sqty + " declare @RecRefNo nvarchar(10) \n";
                sqty = sqty + " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                sqty = sqty + " Declare @Uom nvarchar(20) \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " set @ORDNO='' \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE,REC_REFNO  from POS_INV_ITEM_TRN where REF_NO=@ERefNo) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "     begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @TotAmt=@QOHEFF*@QOHRATE-@QOHEFF*@QOHRATE*@disc/100 \n";
                sqty = sqty + "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and S_Code=@Store and Property_ID=@propertyid \n";
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@TotAmt where S_Code=@store and ID=@itemcode and Property_ID=@propertyid \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                sqty = sqty + " End \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and TRN_TYPE='CO' and Property_ID=@propertyid and S_CODE=@STORE\n";
                sqty = sqty + " End \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " (select  ITEMID,ITEM_QTY,ITEM_RATE,Remark,Extra1 from @tmpitem ) \n";
                sqty = sqty + " open item \n";
                sqty = sqty + " SET @SN=1 \n";
                sqty = sqty + " fetch next from item into @itemcode,@qty,@rate,@ItemRem,@Uom \n";
                sqty = sqty + " if @EFLAG='E' \n";
                sqty = sqty + "   set @ORDNO =@ERefNo \n";
                sqty = sqty + " else \n";
                sqty = sqty + "   set @ORDNO =(select REF_NO from POS_INV_REF where S_CODE =@Store  and TRN_TYPE='CO' and Property_ID=@propertyid) \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + "   begin \n";
                sqty = sqty + "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                sqty = sqty + "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                sqty = sqty + "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                sqty = sqty + "     set @BalQty=@QOHEFF*@QOHRATE \n";
                sqty = sqty + "     set @TotAmt=@TotAmt+@QOHEFF*@QOHRATE \n";
                sqty = sqty + "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,Rec_RefNo,BATCH_No,DISC,STS,taxes)VALUES(@propertyid,@dt,@ORDNO,@store,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'CO',@UOM,@qty,@issueRefNo,@BatchNo,0,'P',0) \n";
                sqty = sqty + "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@issueqty*@issuerat where S_Code=@store and ID=@itemcode  and Property_ID= @propertyid \n";
                sqty = sqty + "               set @SN=@SN+1 \n";
                sqty = sqty + "     fetch next from item into @itemcode,@qty,@rate,@ItemRem,@Uom \n";
                sqty = sqty + "   End \n";
                sqty = sqty + " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,CGST,SGST,IGST,VAT,Freight,Discount,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'CO','','',GetDate(),@TotAmt,0,0,0,0,0,0,'B') \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " Select @ORDNO \n";
                sqty = sqty + " if @EFLAG='N' \n";
                sqty = sqty + " Begin \n";
                sqty = sqty + "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                sqty = sqty + "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='CO' and Property_ID=@propertyid\n";
                sqty = sqty + " End \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("COSAVENEW", sqty);
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // SRDelete removes one 'SR' reference from a store. For each of its stock rows,
                // QOH drops by QTY and QOHAMT by QTY times RATE; then the item and bill rows are
                // deleted. QTY and RATE on these rows are the converted figures written at save
                // time, so no unit conversion is needed. Tax rows stay in place.
                sqty = "create  procedure [dbo].[SRDelete](@Store nvarchar(10),@RefNo nvarchar(10)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                sqty = sqty + " declare @recrefno nvarchar(10) \n";
                sqty = sqty + " declare @rate float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " select qty,rec_refno,code,rate from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='SR'\n";
                sqty = sqty + " Open item \n";
                sqty = sqty + " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   set @amt=@qty*@rate \n";
                // Matches on item and store only, so the QOH row is adjusted in every property
                // that uses this store code.
                sqty = sqty + "   update POS_inv_item_qoh set qoh=qoh-@qty,qohamt=qohamt-@amt where ID=@itemcode and S_Code=@Store  \n";
                sqty = sqty + "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " end \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                // The deletes run only after the cursor is closed, so the cursor reads rows that
                // still exist.
                sqty = sqty + " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SR' \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SR' \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("SRDelete", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // WEDelete removes an 'SW' reference from a store in the same way, but in the
                // other direction: QOH rises by each row's QTY and QOHAMT by QTY times RATE. The
                // batch and source balances that the WESAVENEW edit pass restores are not touched
                // here.
                sqty = "create  procedure [dbo].[WEDelete](@Store nvarchar(10),@RefNo nvarchar(10)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                sqty = sqty + " declare @recrefno nvarchar(10) \n";
                sqty = sqty + " declare @rate float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " select qty,rec_refno,code,rate from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='SW'\n";
                sqty = sqty + " Open item \n";
                sqty = sqty + " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   set @amt=@qty*@rate \n";
                sqty = sqty + "   update POS_inv_item_qoh set qoh=qoh+@qty,qohamt=qohamt+@amt where ID=@itemcode and S_Code=@Store  \n";
                sqty = sqty + "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " end \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SW' \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SW' \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("WEDelete", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // CODelete does the same for 'CO' rows: each row's quantity and value return to
                // QOH in the store before the item and bill rows are deleted.
                sqty = "create  procedure [dbo].[CODelete](@Store nvarchar(10),@RefNo nvarchar(10)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                sqty = sqty + " declare @recrefno nvarchar(10) \n";
                sqty = sqty + " declare @rate float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " select qty,rec_refno,code,rate from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='CO'\n";
                sqty = sqty + " Open item \n";
                sqty = sqty + " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   set @amt=@qty*@rate \n";
                sqty = sqty + "   update POS_inv_item_qoh set qoh=qoh+@qty,qohamt=qohamt+@amt where ID=@itemcode and S_Code=@Store  \n";
                sqty = sqty + "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " end \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='CO' \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='CO' \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("CODelete", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // TRDelete undoes a transfer in two passes. First, 'ST' rows at the source
                // property and store put their quantity back into that store. Then 'TR' rows at
                // the destination take their quantity out again. Rows are deleted per item during
                // each pass, and the two bill rows go at the end.
                sqty = "create  procedure [dbo].[TRDelete](@propertyid int,@Store nvarchar(10),@RefNo nvarchar(10),@tostore nvarchar(10),@topropertyid int) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                sqty = sqty + " declare @recrefno nvarchar(10) \n";
                sqty = sqty + " declare @rate float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " select qty,rec_refno,code,rate from POS_inv_item_trn where Property_ID=@propertyid and s_code=@store and ref_no=@refno and trn_type='ST'\n";
                sqty = sqty + " Open item \n";
                sqty = sqty + " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   set @amt=@qty*@rate \n";
                // Deletes every 'ST' row of this item on the reference at the source, not only the
                // row just fetched, before the next fetch.
                sqty = sqty + "   update POS_inv_item_qoh set qoh=qoh+@qty,qohamt=qohamt+@amt where ID=@itemcode and Property_ID=@propertyid and S_Code=@Store   \n";
                sqty = sqty + "   delete from POS_INV_ITEM_TRN where REF_No=@RefNo and Property_ID=@propertyid and  code=@itemcode and S_Code=@Store and trn_Type='ST'  \n";
                sqty = sqty + "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " end \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " select qty,rec_refno,code,rate from POS_inv_item_trn where Property_ID=@topropertyid and s_code=@tostore and ref_no=@refno and trn_type='TR'\n";
                sqty = sqty + " Open item \n";
                sqty = sqty + " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   set @amt=@qty*@rate \n";
                // The destination store's QOH drops by the row's quantity; the rows are then
                // deleted per item, as on the source side.
                sqty = sqty + "   update POS_inv_item_qoh set qoh=qoh-@qty,qohamt=qohamt+@amt where ID=@itemcode and Property_ID=@topropertyid and S_Code=@tostore   \n";
                sqty = sqty + "   delete from POS_INV_ITEM_TRN where REF_No=@RefNo and Property_ID=@topropertyid and  S_Code=@tostore and code=@itemcode and trn_Type='TR'  \n";
                sqty = sqty + "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                sqty = sqty + " end \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                // Bill rows are removed last, one per side, matched by reference, property, store
                // and type.
                sqty = sqty + " delete from POS_INV_BILL_TRN where REF_No=@RefNo and Property_ID=@propertyid and S_Code=@Store and trn_Type='ST' \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN where REF_No=@RefNo and Property_ID=@topropertyid and S_Code=@tostore and trn_Type='TR' \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("TRDelete", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // PUDelete removes a 'GR' receipt from a store. QOH drops by each row's QTY and
                // QOHAMT by QTY times RATE; then the item, bill and tax rows of the reference in
                // that store are deleted. PO line balances and POS_INV_MRN_BILL links stay as they
                // are.
                sqty = "create  procedure [dbo].[PUDelete](@Store nvarchar(10),@RefNo nvarchar(10),@VENDOR NVARCHAR(10)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                sqty = sqty + " declare @recrefno nvarchar(10) \n";
                sqty = sqty + " declare @rate float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " declare @BatchNo nvarchar(20) \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " select qty,rec_refno,code,rate,Batch_No from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='GR'\n";
                sqty = sqty + " Open item \n";
                sqty = sqty + " fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   set @amt=@qty*@rate \n";
                sqty = sqty + "   update POS_inv_item_qoh set qoh=qoh-@qty,qohamt=qohamt-@amt where ID=@itemcode and S_Code=@Store \n";
                sqty = sqty + "   fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                sqty = sqty + " end \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='GR' \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='GR' \n";
                sqty = sqty + " delete from POS_INV_TAX_TRN Where REF_NO=@RefNo and S_Code=@Store \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("PUDelete", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // SPDelete does the same for an 'SP' receipt. The vendor ledger row that MRSAVENEW
                // wrote stays in place.
                sqty = "create  procedure [dbo].[SPDelete](@Store nvarchar(10),@RefNo nvarchar(10),@VENDOR NVARCHAR(10)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                sqty = sqty + " declare @recrefno nvarchar(10) \n";
                sqty = sqty + " declare @rate float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " declare @BatchNo nvarchar(20) \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " select qty,rec_refno,code,rate,Batch_No from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='SP'\n";
                sqty = sqty + " Open item \n";
                sqty = sqty + " fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   set @amt=@qty*@rate \n";
                sqty = sqty + "   update POS_inv_item_qoh set qoh=qoh-@qty,qohamt=qohamt-@amt where ID=@itemcode and S_Code=@Store \n";
                sqty = sqty + "   fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                sqty = sqty + " end \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SP' \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SP' \n";
                sqty = sqty + " delete from POS_INV_TAX_TRN Where REF_NO=@RefNo and S_Code=@Store \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("SPDelete", sqty);
            sqty = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // MSDelete removes every stock and bill row of one reference in a store, whatever
                // their type, after moving each row's quantity back into QOH. @Type sets the
                // direction for the whole reference.
                sqty = "create  procedure [dbo].[MSDelete](@Store nvarchar(10),@RefNo nvarchar(10),@Type NVARCHAR(10)) \n";
                sqty = sqty + " WITH ENCRYPTION \n";
                sqty = sqty + " as  \n";
                sqty = sqty + " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                sqty = sqty + " declare @recrefno nvarchar(10) \n";
                sqty = sqty + " declare @rate float \n";
                sqty = sqty + " declare @amt float \n";
                sqty = sqty + " declare @BatchNo nvarchar(20) \n";
                sqty = sqty + " begin tran \n";
                sqty = sqty + " declare item  cursor \n";
                sqty = sqty + " for \n";
                sqty = sqty + " select qty,rec_refno,code,rate,Batch_No from POS_inv_item_trn where s_code=@store and ref_no=@refno \n";
                sqty = sqty + " Open item \n";
                sqty = sqty + " fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                sqty = sqty + " while @@fetch_status =0 \n";
                sqty = sqty + " begin \n";
                sqty = sqty + "   set @amt=@qty*@rate \n";
                // @Type 'MD' adds each row's quantity back, so an MD 3 from a count restores 3;
                // any other value subtracts. A PHSAVENEW count can hold both 'MD' and 'MI' rows
                // under one number, and here all of them move the same way.
                sqty = sqty + "   if @type='MD' \n";
                sqty = sqty + "       update POS_inv_item_qoh set qoh=qoh+@qty,qohamt=qohamt+@amt where ID=@itemcode and S_Code=@Store \n";
                sqty = sqty + "   else \n";
                sqty = sqty + "       update POS_inv_item_qoh set qoh=qoh-@qty,qohamt=qohamt-@amt where ID=@itemcode and S_Code=@Store \n";
                sqty = sqty + "   fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                sqty = sqty + " end \n";
                sqty = sqty + " Close Item \n";
                sqty = sqty + " deallocate Item \n";
                sqty = sqty + " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store  \n";
                sqty = sqty + " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store  \n";
                sqty = sqty + " IF (@@ERROR = 0) \n";
                sqty = sqty + "     commit tran \n";
                sqty = sqty + " Else \n";
                sqty = sqty + "     Rollback tran \n";
            }
            CreateProcedure("MSDelete", sqty);
            sqty = "";
            sqty = "";
            sqty = "";
            sqty = "";
        }

    }
}
