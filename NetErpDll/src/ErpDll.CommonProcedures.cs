/*
 * Installs the database-side routines by building each routine's text in varQ and handing it to
 * CreateFunction or CreateProcedure. The routines cover a next-number generator that advances
 * counters kept in POS_Config, recursive tax computation over tax-structure rows, unit quantity
 * and rate conversion, rounding to a step, and transactional save procedures for expenses, guest
 * receipts and master rows. For most routines BackEnd chooses between a MYSQL text and a T-SQL
 * text with the same name and logic. Routines that call others are created after them: OrderNo and
 * OrderNoNew before the save procedures, and dblRecTaxonDepend before dblTax_Calculation.
 */
namespace NetErpDll {
    public partial class ErpDll:iErpDll {
        /// <summary>
        /// Each section either assigns varQ afresh or clears it first. A new section that starts
        /// with += and no reset would append its text to the previous routine's text.
        /// </summary>
        private void createCommonProcedure() {
            string varQ;
            varQ = "";
            // Every POS_TaxStru row with no Modules value gets 'S' before any routine is
            // installed. Rows that already have a value are left alone, so running this again
            // changes nothing further.
            ExecuteNon("update POS_TaxStru set Modules='S' where Modules is null");
            // MySQL OrderNo adds one to the run of digits at the end of the input and keeps the
            // text in front of it. Traced with 'INV009': the loop takes '9', '0', '0' and stops at
            // 'V', so alp is '009' and nim is 'INV'. fnl is '10', which is shorter than alp, so
            // lpad gives '010' and the result is 'INV010'.
            if (BackEnd == "MYSQL") {
                varQ = "create FUNCTION OrderNo (no nvarchar(20)) \n";
                varQ += " RETURNS nvarchar(20) \n";
                varQ += " begin \n";
                varQ += "     declare alp nvarchar(20) default ''; \n";
                varQ += "     declare nim nvarchar(20); \n";
                varQ += "     declare fnl nvarchar(20); \n";
                varQ += "     declare cnt int default 0; \n";
                // cnt counts the characters already taken from the right. The loop ends at the
                // first non-digit through leave, or after the whole string when every character is
                // a digit.
                varQ += "     looplabel:while cnt < char_length(no) do \n";
                varQ += "             if substring(no,char_length(no)-cnt,1) between '0' and '9' then\n";
                varQ += "                 set alp=concat(substring(no,char_length(no)-cnt,1),alp); \n";
                varQ += "             Else \n";
                varQ += "                 leave looplabel ;\n";
                varQ += "             end if; \n";
                varQ += "             set cnt=cnt+1; \n";
                varQ += "         end while; \n";
                // nim is everything in front of the trailing digits. For an all-digit input it is
                // empty, which selects the unpadded return below.
                varQ += "         set nim=SUBSTRING(no,1,char_length(no)-char_length(alp)); \n";
                varQ += "         set fnl=cast(cast(alp as unsigned)+1 as char); \n";
                // As on SQL Server: a number of digits only loses its leading zeros, a longer
                // number is appended as is, and otherwise it keeps the old width.
                varQ += "         if nim='' or char_length(fnl)>char_length(alp) then return concat(nim,fnl); end if; \n";
                varQ += "         return concat(nim,lpad(fnl,char_length(alp),'0')); \n";
                varQ += " End ";
            } else {
                varQ = "";
                // The T-SQL OrderNo gets the same results by a different route. Input that
                // ISNUMERIC accepts is converted whole to int and incremented; any other input is
                // split into a prefix and trailing digits by the loop below.
                varQ += " CREATE FUNCTION [dbo].[OrderNo] (@no nvarchar(20)) \n";
                varQ += " RETURNS nvarchar(20) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " AS \n";
                varQ += " BEGIN \n";
                varQ += "     DECLARE @cnt int = 0, @suffix nvarchar(20) = '', @prefix nvarchar(20), @next nvarchar(20), @returnval nvarchar(20); \n";
                // On the numeric path '0042' becomes '43', because the int conversion drops
                // leading zeros. An all-digit value beyond the int range makes CONVERT raise an
                // overflow error.
                varQ += "     IF ISNUMERIC(@no) = 1 \n";
                varQ += "     BEGIN \n";
                varQ += "         SET @returnval = CONVERT(nvarchar(20), CONVERT(int,@no) + 1); \n";
                varQ += "     END \n";
                varQ += "     ELSE \n";
                varQ += "     BEGIN \n";
                // The loop walks backward from the last character. With 'INV009', @cnt 0, 1 and 2
                // pick '9', '0' and '0' into @suffix. BREAK at 'V' then leaves @suffix as '009'
                // and, on the next line, @prefix as 'INV'.
                varQ += "         WHILE @cnt < LEN(@no) \n";
                varQ += "         BEGIN \n";
                varQ += "             IF SUBSTRING(@no, LEN(@no)-@cnt, 1) LIKE '[0-9]' \n";
                varQ += "                 SET @suffix = SUBSTRING(@no, LEN(@no)-@cnt, 1) + @suffix;  \n";
                varQ += "             ELSE \n";
                varQ += "                 BREAK; \n";
                varQ += "            SET @cnt = @cnt + 1; \n";
                varQ += "         END \n";
                varQ += "         SET @prefix = SUBSTRING(@no, 1, LEN(@no) - LEN(@suffix)); \n";
                // CONVERT(int, '') yields 0 in SQL Server. Input with no trailing digits therefore
                // gets @next '1' and comes back with '1' appended: 'ABC' gives 'ABC1'.
                varQ += "         SET @next = CONVERT(nvarchar(20), CONVERT(int,@suffix) + 1); \n";
                // When the increment gains a digit, the number is appended unpadded: 'INV999'
                // gives 'INV1000'. Otherwise RIGHT over a string of zeros keeps the old width, so
                // RIGHT('000' + '10', 3) gives '010'.
                varQ += "         IF LEN(@next) > LEN(@suffix) \n";
                varQ += "             SET @returnval = @prefix + @next; \n";
                varQ += "         ELSE \n";
                varQ += "             SET @returnval = @prefix + RIGHT(REPLICATE('0', LEN(@suffix)) + @next, LEN(@suffix)); \n";
                varQ += "     END \n";
                varQ += "     RETURN @returnval; \n";
                varQ += " END \n";
            }
            // OrderNo is created here, before EXPSAVE, which calls dbo.OrderNo to advance
            // DAY_REFNO.
            CreateFunction("OrderNo", varQ);
            if (BackEnd == "MYSQL") {
                // On MySQL, OrderNoNew reuses the OrderNo text with only the name changed. Replace
                // must match 'create FUNCTION OrderNo ' exactly, with that casing and the trailing
                // space. If the header above is edited so it no longer matches, the text passes
                // through unchanged and the second CreateFunction gets a definition still named
                // OrderNo.
                varQ = varQ.Replace("create FUNCTION OrderNo ", "create FUNCTION OrderNoNew ");
            } else {
                varQ = "";
                // The T-SQL OrderNoNew body is written out again and matches OrderNo statement for
                // statement. A change to the numbering rule must be made in both, or the two
                // counters will step differently.
                varQ += " CREATE FUNCTION [dbo].[OrderNoNew] (@no nvarchar(20)) \n";
                varQ += " RETURNS nvarchar(20) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " AS \n";
                varQ += " BEGIN \n";
                varQ += "     DECLARE @cnt int = 0, @suffix nvarchar(20) = '', @prefix nvarchar(20), @next nvarchar(20), @returnval nvarchar(20); \n";
                varQ += "     IF ISNUMERIC(@no) = 1 \n";
                varQ += "     BEGIN \n";
                varQ += "         SET @returnval = CONVERT(nvarchar(20), CONVERT(int,@no) + 1); \n";
                varQ += "     END \n";
                varQ += "     ELSE \n";
                varQ += "     BEGIN \n";
                varQ += "         WHILE @cnt < LEN(@no) \n";
                varQ += "         BEGIN \n";
                varQ += "             IF SUBSTRING(@no, LEN(@no)-@cnt, 1) LIKE '[0-9]' \n";
                varQ += "                 SET @suffix = SUBSTRING(@no, LEN(@no)-@cnt, 1) + @suffix;  \n";
                varQ += "             ELSE \n";
                varQ += "                 BREAK; \n";
                varQ += "            SET @cnt = @cnt + 1; \n";
                varQ += "         END \n";
                varQ += "         SET @prefix = SUBSTRING(@no, 1, LEN(@no) - LEN(@suffix)); \n";
                varQ += "         SET @next = CONVERT(nvarchar(20), CONVERT(int,@suffix) + 1); \n";
                varQ += "         IF LEN(@next) > LEN(@suffix) \n";
                varQ += "             SET @returnval = @prefix + @next; \n";
                varQ += "         ELSE \n";
                varQ += "             SET @returnval = @prefix + RIGHT(REPLICATE('0', LEN(@suffix)) + @next, LEN(@suffix)); \n";
                varQ += "     END \n";
                varQ += "     RETURN @returnval; \n";
                varQ += " END \n";
            }
            CreateFunction("OrderNoNew", varQ);
            varQ = "";
            if (BackEnd == "MYSQL") {
                // Computes the amount that a 'Tax' row depends on. It reads the POS_TAXSTRUTRN
                // rows with the given serial and structure code and takes a percentage of the item
                // amount ('Val') or of the amount after discount ('Disc'), or recurses into the
                // serial named by taxNo ('TaX'). Each fetched row overwrites @retval, so the last
                // matching row decides the result.
                varQ = "Create function dblRecTaxonDepend(@strtaxNo float,@StrtaxStru nvarchar(20),@dblItemamt float,@dbldisc float,@strtaxcode nvarchar(10)) \n";
                varQ += " returns float \n";
                varQ += " begin \n";
                varQ += "     declare @retval float; \n";
                varQ += "     declare @base float; \n";
                varQ += "     declare @taxon nvarchar(10); \n";
                varQ += "     declare @factor float; \n";
                varQ += "     declare @taxNo float ;\n";
                varQ += "     DECLARE done INT DEFAULT FALSE;\n";
                // When fetch runs past the last row, the NOT FOUND handler sets done. The check
                // right after fetch leaves the loop before the values left over from that failed
                // fetch are used.
                varQ += "     declare Taxstru cursor for select base,TaxOn,Factor,taxNo from POS_TAXSTRUTRN where taxsrno=@strtaxNo and taxstrucode=@StrtaxStru ;\n";
                varQ += "     DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                varQ += "     open taxstru ;\n";
                varQ += "     read_loop:Loop \n";
                varQ += "         fetch  taxstru into   @base,@TaxOn,@Factor,@taxNo; \n";
                varQ += "         IF done THEN \n";
                varQ += "             LEAVE read_loop;\n";
                varQ += "         END IF; \n";
                // For an item amount of 1000 and a factor of 5, a 'Val' row gives 1000 * 5 / 100 =
                // 50. With a discount of 100, a 'Disc' row gives 900 * 5 / 100 = 45.
                varQ += "         if (@taxon ='Val') then\n";
                varQ += "             set @retval=@dblItemAmt * @factor / 100 ;\n";
                varQ += "         End if; \n";
                varQ += "         if (@taxon ='Disc') then\n";
                varQ += "             set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 ;\n";
                varQ += "         End if; \n";
                // Recursion follows taxNo to another serial in the same structure. It continues
                // until it reaches a 'Val' or 'Disc' row, or a serial with no matching rows.
                varQ += "         if (@taxon ='TaX') then \n";
                varQ += "             SET @retval=DBO.dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode); \n";
                varQ += "         End if; \n";
                varQ += "     End loop;\n";
                varQ += "     Close Taxstru; \n";
                // Rounding happens at every depth, so a dependent amount is already rounded to two
                // places when the level above uses it.
                varQ += "     Return  round(@retval,2); \n";
                varQ += "    End";
            } else {
                // The T-SQL version matches rows by integer structure ID and keeps only those
                // whose tax code is listed in @tmptax, so only taxes the caller selected take
                // part. The same table is passed down to each recursive call.
                varQ = "Create function [dbo].[dblRecTaxonDepend](@strtaxNo int,@StrtaxStru int,@dblItemamt float,@dbldisc float,@strtaxcode int,@tmptax POS_TMP_TAX_TYPE readonly) \n";
                varQ += " returns money \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as \n";
                varQ += " begin \n";
                varQ += "     declare @retval money \n";
                varQ += "     declare @ismanual bit \n";
                varQ += "     declare @base float \n";
                varQ += "     declare @taxon nvarchar(10) \n";
                varQ += "     declare @factor float \n";
                varQ += "     declare @taxNo float \n";
                varQ += "     declare @taxcode int \n";
                // Because @retval starts at 0, a serial with no matching row contributes 0 rather
                // than NULL. The same holds when all of its codes are outside @tmptax.
                varQ += "     set @retval=0 \n";
                varQ += "     declare Taxstru cursor for select base,TaxOn,Factor,taxNo,taxcodeid from POS_TAXSTRUTRN where taxsrno=@strtaxNo and taxstruID=@StrtaxStru and TAXCODEID in(Select Taxcode from @tmptax) \n";
                varQ += "     open taxstru \n";
                varQ += "     fetch next from taxstru into   @base,@TaxOn,@Factor,@taxNo,@taxcode \n";
                varQ += "     while @@FETCH_STATUS =0 \n";
                varQ += "     begin \n";
                // Is_Manual is looked up for each row's tax code, but it only changes the 'Disc'
                // case. For amount 200, discount 20 and factor 10, a manual code returns 200
                // itself, and any other code gives 180 * 10 / 100 = 18. A code with no POS_TAXCODE
                // row leaves @ismanual NULL, which takes the percentage branch.
                varQ += "        set @ismanual=(Select Is_Manual from POS_TAXCODE where ID=@taxcode) \n";
                varQ += "         if (@taxon ='Val') \n";
                varQ += "         begin \n";
                varQ += "             set @retval=@dblItemAmt * @factor / 100 \n";
                varQ += "         End \n";
                varQ += "         if (@taxon ='Disc') \n";
                varQ += "         begin \n";
                varQ += "             if @ismanual=1 \n";
                varQ += "               set @retval=@dblItemAmt \n";
                varQ += "             else \n";
                varQ += "               set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 \n";
                varQ += "         End \n";
                varQ += "         if (@taxon ='TaX') \n";
                varQ += "         begin \n";
                // The recursive call passes the row's taxNo as the new serial and the same
                // @tmptax, so the tax-code filter applies at every depth.
                varQ += "             SET @retval=DBO.dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode,@tmptax) \n";
                varQ += "         End \n";
                varQ += "         fetch next from taxstru into  @base,@TaxOn,@Factor,@taxNo,@taxcode \n";
                varQ += "     End \n";
                varQ += "     Close Taxstru \n";
                varQ += "     deallocate Taxstru \n";
                varQ += "     Return  round(@retval,2) \n";
                varQ += "    End";
            }
            CreateFunction("dblRecTaxonDepend", varQ);
            varQ = "";
            if (BackEnd == "MYSQL") {
                // Converts a quantity between two units using the POS_CUR_Conversion rows for that
                // pair with flag 'U'. When From_R is not larger than To_R, the quantity is
                // multiplied by To_R; otherwise it is divided by From_R. Only one of the two
                // ratios is ever used, and the last matching row sets the result.
                varQ = " Create function UOM_Conversion(@FromUOM nvarchar(20),@ToUOM nvarchar(20),@QTY float) \n";
                varQ += " returns  float \n";
                varQ += " begin ";
                varQ += "    declare @retQty float; \n";
                varQ += "    declare @fromRatio float; \n";
                varQ += "    declare @ToRatio float; \n";
                varQ += "    DECLARE done INT DEFAULT FALSE;\n";
                varQ += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U'; ";
                varQ += "       DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                varQ += "       open uomc; \n";
                varQ += "       read_loop:Loop \n";
                varQ += "           fetch  uomc into @fromRatio,@ToRatio; \n";
                varQ += "           IF done THEN \n";
                varQ += "             LEAVE read_loop;\n";
                varQ += "           END IF; \n";
                // For From_R 1 and To_R 1000, a quantity of 2 becomes 2000. For From_R 12 and To_R
                // 1, a quantity of 24 becomes 2.
                varQ += "           If (@fromRatio <= @ToRatio) then \n";
                varQ += "               set @retQty= @Qty*@ToRatio; \n";
                varQ += "           else \n";
                varQ += "               set @retQty= @Qty/@fromRatio; \n";
                varQ += "           end if; \n";
                varQ += "       End loop;\n";
                varQ += "     Close uomc; \n";
                varQ += " return @retqty; \n";
                varQ += " end ";
            } else {
                // The T-SQL version returns the quantity unchanged when both unit names are equal,
                // without reading any conversion row.
                varQ = " Create function [dbo].[UOM_Conversion](@FromUOM nvarchar(20),@ToUOM nvarchar(20),@QTY float) \n";
                varQ += " returns  money \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as \n";
                varQ += " begin ";
                // @retQty is money, so a converted quantity keeps four decimal places. A quantity
                // of 1 divided by a From_R of 3 comes back as 0.3333.
                varQ += "    declare @retQty money \n";
                varQ += "    declare @fromRatio float \n";
                varQ += "    declare @ToRatio float \n";
                varQ += "   if(@FromUOM=@ToUOM) \n";
                varQ += "       set @retQty= @QTY \n";
                varQ += "   else \n";
                varQ += "   begin \n";
                // Only the stored direction From_CUR to TO_CUR is searched. When no row matches,
                // the loop body never runs, @retQty stays NULL, and the function returns NULL.
                varQ += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U' ";
                varQ += "       open uomc \n";
                varQ += "       fetch next from uomc into @fromRatio,@ToRatio \n";
                varQ += "       while @@FETCH_STATUS =0 \n";
                varQ += "       begin \n";
                varQ += "           If (@fromRatio <= @ToRatio) \n";
                varQ += "               set @retQty= @Qty*@ToRatio \n";
                varQ += "           else \n";
                varQ += "               set @retQty= @Qty/@fromRatio \n";
                varQ += "           fetch next from uomc into @fromRatio,@ToRatio \n";
                varQ += "       end \n";
                varQ += "     Close uomc \n";
                varQ += "     deallocate uomc \n";
                varQ += "   end \n";
                varQ += " return @retqty \n";
                varQ += " end ";
            }
            CreateFunction("UOM_Conversion", varQ);
            varQ = "";
            if (BackEnd == "MYSQL") {
                // Rate_Conversion applies the inverse of UOM_Conversion to a rate for the same
                // unit pair. Where the quantity is multiplied by To_R, the rate is divided by it.
                // Where the quantity is divided by From_R, the rate is multiplied by it.
                varQ = " Create function Rate_Conversion(@FromUOM nvarchar(20),@ToUOM nvarchar(20),@Rate float) \n";
                varQ += " returns  float \n";
                varQ += " begin ";
                varQ += "    declare @retRate float; \n";
                varQ += "    declare @fromRatio float; \n";
                varQ += "    declare @ToRatio float; \n";
                varQ += "    DECLARE done INT DEFAULT FALSE;\n";
                varQ += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U'; \n";
                varQ += "       DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                varQ += "       open uomc; \n";
                varQ += "       read_loop:Loop \n";
                varQ += "           fetch uomc into @fromRatio,@ToRatio; \n";
                varQ += "           IF done THEN \n";
                varQ += "             LEAVE read_loop;\n";
                varQ += "           END IF; \n";
                // This keeps quantity times rate unchanged. With From_R 1 and To_R 1000, 2 units
                // at 500 become 2000 units at 0.5, and both give 1000.
                varQ += "           If (@fromRatio <= @ToRatio) then \n";
                varQ += "               set @retRate= @Rate/@ToRatio; \n";
                varQ += "           else \n";
                varQ += "               set @retRate= @Rate*@fromRatio; \n";
                varQ += "           END IF; \n";
                varQ += "       end loop; \n";
                varQ += "       Close uomc; \n";
                varQ += " return @retRate; \n";
                varQ += " end ";
            } else {
                varQ = " Create function [dbo].[Rate_Conversion](@FromUOM nvarchar(20),@ToUOM nvarchar(20),@Rate float) \n";
                varQ += " returns  money \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as \n";
                varQ += " begin ";
                // The arithmetic runs in float, and the result becomes money only on return. It is
                // rounded to four decimal places once, at the end.
                varQ += "    declare @retRate float \n";
                varQ += "    declare @fromRatio float \n";
                varQ += "    declare @ToRatio float \n";
                varQ += "   if(@FromUOM=@ToUOM) \n";
                varQ += "       set @retRate= @Rate \n";
                varQ += "   else \n";
                varQ += "   begin \n";
                varQ += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U' \n";
                varQ += "       open uomc \n";
                varQ += "       fetch next from uomc into @fromRatio,@ToRatio \n";
                varQ += "       while @@FETCH_STATUS =0 \n";
                varQ += "       begin \n";
                varQ += "           If (@fromRatio <= @ToRatio) \n";
                varQ += "               set @retRate= @Rate/@ToRatio \n";
                varQ += "           else \n";
                varQ += "               set @retRate= @Rate*@fromRatio \n";
                varQ += "           fetch next from uomc into @fromRatio,@ToRatio \n";
                varQ += "       end \n";
                varQ += "       Close uomc \n";
                varQ += "       deallocate uomc \n";
                varQ += "   end \n";
                varQ += " return @retRate \n";
                varQ += " end ";
            }
            CreateFunction("Rate_Conversion", varQ);
            varQ = "";
            if (BackEnd == "MYSQL") {
                // Works out the taxable base and the tax for one tax code within a tax structure.
                // 'Val' and 'Disc' rows use the item amount or the amount after discount. 'Tax'
                // rows first take the dependent amount from dblRecTaxonDepend, then apply the rule
                // chosen by CalCulatedOn. The last row read sets both values.
                varQ = " Create Function dblTax_Calculation(@StrtaxStru nvarchar(20),@dblItemamt float,@dbldisc float,@strtaxcode nvarchar(10)) \n";
                varQ += " returns nvarchar(80) \n";
                varQ += " begin \n";
                varQ += "     declare @taxbale float; \n";
                varQ += "     declare @retval float; \n";
                varQ += "     declare @base float; \n";
                varQ += "     declare @taxon nvarchar(10); \n";
                varQ += "     declare @factor float; \n";
                varQ += "     declare @taxNo float; \n";
                varQ += "     declare @CalCulateOn nvarchar(2); \n";
                varQ += "     DECLARE done INT DEFAULT FALSE;\n";
                varQ += "     declare Taxstru cursor for select base,TaxOn,Factor,taxNo,CalCulatedOn from POS_TAXSTRUTRN where taxcode=@strtaxcode and taxstrucode=@StrtaxStru; \n";
                varQ += "     DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                varQ += "     open taxstru; \n";
                varQ += "     read_loop:Loop \n";
                varQ += "        fetch  taxstru into   @base,@TaxOn,@Factor,@taxNo,@CalCulateOn; \n";
                varQ += "        IF done THEN \n";
                varQ += "             LEAVE read_loop;\n";
                varQ += "        END IF; \n";
                varQ += "         if (@taxon ='Val') then \n";
                varQ += "                 set @taxbale=@dblItemAmt; \n";
                varQ += "                 set @retval=@dblItemAmt * @factor / 100; \n";
                varQ += "          End if; \n";
                varQ += "         if (@taxon ='Disc') then\n";
                varQ += "                 set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100; \n";
                varQ += "                 set @taxbale=(@dblItemAmt-@dbldisc) ;\n";
                varQ += "         End if; \n";
                // taxNo, not the row's own serial, is passed here, so the dependent amount comes
                // from the rows that carry that serial.
                varQ += "         if (@taxon ='Tax') then \n";
                varQ += "                 SET @retval=dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode); \n";
                // Under 'B', the taxable value is the Base percentage of the discounted amount
                // plus the dependent tax. For amount 1000, discount 100, base 50, dependent 90 and
                // factor 5, taxable is 450 + 90 = 540 and the tax is 27.
                varQ += "                         If (@CalCulateOn = 'B') then \n";
                varQ += "                               set @taxbale=(((@dblItemamt - @dblDisc) * @base / 100) + @retval); \n";
                varQ += "                               set @retval = (((@dblItemamt - @dblDisc) * @base / 100) + @retval) * @Factor / 100; \n";
                // Under 'S', the dependent tax is added before the Base percentage is taken. With
                // the same figures, taxable is (1000 + 90 - 100) * 50 / 100 = 495 and the tax is
                // 24.75. Any other value taxes the dependent 90 alone, giving 4.5.
                varQ += "                         ElseIf (@CalCulateOn = 'S') then\n";
                varQ += "                               set @taxbale=(((@dblItemamt + @retval - @dblDisc) * @base / 100)) ;\n";
                varQ += "                               set @retval = (((@dblItemamt + @retval - @dblDisc) * @base / 100)) * @Factor / 100 ;\n";
                varQ += "                         Else \n";
                varQ += "                               set @taxbale=@retval; \n";
                varQ += "                               set @retval = @retval * @Factor / 100; \n";
                varQ += "                         End if; \n";
                varQ += "         End if; \n";
                varQ += "     End Loop; \n";
                varQ += "     Close Taxstru; \n";
                varQ += "     set @retval = round(@retval,2); \n";
                varQ += "     Return convert(round(@taxbale,2),char)+' '+convert(@retval,char) ; \n";
                varQ += "     End";
            } else {
                // The T-SQL version returns a table instead of one value. For the structure ID, it
                // visits each POS_TAXSTRUTRN row whose code is in @tmptax, in TaxSrNo order. For
                // each row it inserts the tax code, its TaxType, the rounded taxable base and the
                // rounded tax.
                varQ = " Create Function [dbo].[dblTax_Calculation](@StrtaxStru int,@dblItemamt float,@dbldisc float,@tmptax POS_TMP_TAX_TYPE readonly) \n";
                varQ += " returns @points table(taxid int,taxtype int, x money,y money) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as \n";
                varQ += " begin \n";
                varQ += "     declare @taxbale money \n";
                varQ += "     declare @strtaxcode int \n";
                varQ += "     declare @retval money \n";
                varQ += "     declare @base float \n";
                varQ += "     declare @taxon nvarchar(10) \n";
                varQ += "     declare @taxtype int \n";
                varQ += "     declare @factor float \n";
                varQ += "     declare @taxNo int \n";
                varQ += "     declare @taxSNo int \n";
                varQ += "     declare @CalCulateOn nvarchar(2) \n";
                varQ += "     declare @tmptaxcode int \n";
                // Both branches declare the same cursor name and column list, so the fetch code
                // below works either way. When @tmptax is empty, 1=2 matches nothing and the
                // function returns an empty table.
                varQ += "     IF EXISTS (SELECT 1 FROM @tmptax) \n";
                varQ += "       declare Taxstru cursor for select base,TaxOn,Factor,taxNo,CalCulatedOn,TaxCodeID,TaxSrNo from POS_TAXSTRUTRN where  TaxStruID=@StrtaxStru and TaxCodeID in(select TaxCode from @tmptax) order by TaxSrNo \n";
                varQ += "     else \n";
                varQ += "       declare Taxstru cursor for select base,TaxOn,Factor,taxNo,CalCulatedOn,TaxCodeID,TaxSrNo from POS_TAXSTRUTRN where  TaxStruID=@StrtaxStru and 1=2 order by TaxSrNo \n";
                varQ += "     open taxstru \n";
                // The fetch order must follow the cursor's column list: TaxCodeID lands in
                // @strtaxcode and TaxSrNo in @TaxSNo.
                varQ += "     fetch next from taxstru into   @base,@TaxOn,@Factor,@taxNo,@CalCulateOn,@strtaxcode,@TaxSNo \n";
                varQ += "     while @@FETCH_STATUS =0 \n";
                varQ += "     begin \n";
                varQ += "         if (@taxon ='Val') \n";
                varQ += "             begin \n";
                varQ += "                 set @taxbale=@dblItemAmt \n";
                varQ += "                 set @retval=@dblItemAmt * @factor / 100 \n";
                varQ += "             End \n";
                // 'Amount' rows use the item amount itself as both the taxable value and the tax,
                // with no percentage. An amount of 250 gives 250 in both columns.
                varQ += "         if (@taxon ='Amount') \n";
                varQ += "             begin \n";
                varQ += "                 set @taxbale=@dblItemAmt \n";
                varQ += "                 set @retval=@dblItemAmt \n";
                varQ += "             End \n";
                varQ += "         if (@taxon ='Disc') \n";
                varQ += "             begin \n";
                varQ += "                 set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 \n";
                varQ += "                 set @taxbale=(@dblItemAmt-@dbldisc) \n";
                varQ += "             End \n";
                // Here the row's own serial @TaxSNo is passed. dblRecTaxonDepend therefore starts
                // at the rows with this serial, which include the current 'Tax' row, and follows
                // its taxNo from there.
                varQ += "         if (@taxon ='Tax') \n";
                varQ += "             begin \n";
                varQ += "                 SET @retval=DBO.dblRecTaxonDepend(@TaxSNo,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode,@tmptax) \n";
                varQ += "                     begin \n";
                // With Base 100, 'B' and 'S' give the same result, because both reduce to amount
                // minus discount plus the dependent tax. For 200, 20 and 18 with factor 12,
                // taxable is 198 and the tax is 23.76 either way.
                varQ += "                         If (@CalCulateOn = 'B') \n";
                varQ += "                           begin \n";
                varQ += "                               set @taxbale=(((@dblItemamt - @dblDisc) * @base / 100) + @retval) \n";
                varQ += "                               set @retval = (((@dblItemamt - @dblDisc) * @base / 100) + @retval) * @Factor / 100 \n";
                varQ += "                           End \n";
                varQ += "                         Else If (@CalCulateOn = 'S') \n";
                varQ += "                            begin \n";
                varQ += "                               set @taxbale=(((@dblItemamt + @retval - @dblDisc) * @base / 100)) \n";
                varQ += "                               set @retval = (((@dblItemamt + @retval - @dblDisc) * @base / 100)) * @Factor / 100 \n";
                varQ += "                            End \n";
                varQ += "                         Else \n";
                varQ += "                           begin \n";
                varQ += "                               set @taxbale=@retval \n";
                varQ += "                               set @retval = @retval * @Factor / 100 \n";
                varQ += "                           End \n";
                varQ += "                   End \n";
                varQ += "            End \n";
                varQ += "        set @retval = round(@retval,2) \n";
                // TaxType is read for each row from POS_TAXCODE. A code with no POS_TAXCODE row
                // gets NULL in the taxtype column.
                varQ += "        set @taxtype = (select TaxType from POS_TAXCODE where ID=@strtaxcode) \n";
                varQ += "        insert into @points values(@strtaxcode,@taxtype,round(@taxbale,2),@retval) \n";
                varQ += "        fetch next from taxstru into   @base,@TaxOn,@Factor,@taxNo,@CalCulateOn,@strtaxcode,@TaxSNo \n";
                varQ += "     End \n";
                varQ += "     Close Taxstru \n";
                varQ += "     deallocate Taxstru \n";
                varQ += "     Return  \n";
                varQ += "     End";
            }
            CreateFunction("dblTax_Calculation", varQ);
            varQ = "";
            if (BackEnd == "MYSQL") {
            } else {
                // Sets the output parameter from GETDATE(), so callers get the database server's
                // clock rather than their local one.
                varQ = "CREATE PROCEDURE [dbo].[GetServerDate](@ServerDate Datetime out) \n";
                varQ += " With Encryption \n";
                varQ += "\n";
                varQ += "AS \n";
                varQ += "select @ServerDate=GETDATE()";
            }
            CreateProcedure("GetServerDate", varQ);
            varQ = "";
            if (BackEnd == "MYSQL") {
                // Rounds @val to a multiple of @Roundby. 'H' rounds up, 'B' rounds to the nearer
                // multiple with exact halves going up, and 'L' rounds down. Any other @strBy, or a
                // zero @Roundby, returns @val unchanged. A step of 1 or more works on the whole
                // value; a smaller step keeps the integer part and rounds only the fraction.
                varQ = "create function GetRoundOff(@val float,@Roundby float, @strBy nvarchar(1)) \n";
                varQ += " returns float \n";
                varQ += " begin \n";
                varQ += "     declare @RoundOff float;  \n";
                varQ += "     declare  @i float;  \n";
                varQ += "     set @i = Floor(@val / @Roundby); \n";
                varQ += "     set @val = @val; \n";
                varQ += "     If (@Roundby = 0) then set @RoundOff = @val; \n";
                varQ += "     Else \n";
                varQ += "             If floor(@Roundby) > 0 then \n";
                varQ += "                     If (@strBy = 'H') then \n";
                // For @val 123 and @Roundby 5, @i is 24 and 123 / 5 - 24 = 0.6 is above zero, so
                // 'H' gives 125. An exact multiple such as 120 stays 120.
                varQ += "                         If (@val / @Roundby - @i) > 0 then set @RoundOff = (@i * @Roundby) + @Roundby; \n";
                varQ += "                         Else set @RoundOff = (@i * @Roundby); \n";
                varQ += "                         End if; \n";
                varQ += "                     ElseIf (@strBy = 'B') then\n";
                // 'B' compares the value against the midpoint 24 * 5 + 2.5 = 122.5. A value of 122
                // gives 120, while 122.5 and 123 give 125, because the lower multiple is taken
                // only when the midpoint is above the value.
                varQ += "                         If (((@i * @Roundby) + @Roundby / 2) > @val) then set @RoundOff = (@i * @Roundby);  \n";
                varQ += "                         Else set @RoundOff = (@i * @Roundby) + @Roundby; \n";
                varQ += "                         End if; \n";
                varQ += "                     ElseIf (@strBy = 'L') then set @RoundOff = (@i * @Roundby); \n";
                varQ += "                     Else set @RoundOff = @val; \n";
                varQ += "                     End if; \n";
                varQ += "             Else \n";
                // In the fraction branch, traced with @val 12.30 and @Roundby 0.25, @i becomes
                // 0.30. Floor(0.30 / 0.25) * 0.25 = 0.25 is the lower step within the fraction.
                varQ += "                     set @i = @val - floor(@val); \n";
                varQ += "                     If (@strBy = 'H') then\n";
                // The 0.05 left over makes 'H' return 0.25 + 0.25 + 12 = 12.50. 'B' compares 0.25
                // + 12 + 0.125 = 12.375 against 12.30 and returns 12.25. 'L' also returns 12.25.
                varQ += "                         If ((@i - (Floor(@i / @Roundby) * @Roundby)) > 0) then \n";
                varQ += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + floor(@val); \n";
                varQ += "                         Else \n";
                varQ += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val); \n";
                varQ += "                         End if; \n";
                varQ += "                     ElseIf (@strBy = 'B') then \n";
                varQ += "                         If ((Floor(@i / @Roundby) * @Roundby) + Floor(@val) + @Roundby / 2) > @val then\n";
                varQ += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val); \n";
                varQ += "                         Else \n";
                varQ += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + Floor(@val); \n";
                varQ += "                         End if; \n";
                varQ += "                     ElseIf (@strBy = 'L') then set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) ;\n";
                varQ += "                     Else set @RoundOff = @val;\n";
                varQ += "                     End if; \n";
                varQ += "             End if ;\n";
                varQ += "      End if; \n";
                varQ += "      return @RoundOff; \n";
                varQ += " End \n";
            } else {
                // The T-SQL version follows the same rules, but @val, @i and the result are money,
                // so values carry four decimal places.
                varQ = "create function [dbo].[GetRoundOff](@val money,@Roundby float, @strBy nvarchar(1)) \n";
                varQ += " returns Money \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as \n";
                varQ += " begin \n";
                varQ += "     declare @RoundOff money  \n";
                varQ += "     declare  @i money  \n";
                varQ += "     set @val = @val \n";
                varQ += "     If (@Roundby = 0) \n";
                varQ += "          set @RoundOff = @val \n";
                varQ += "     Else \n";
                varQ += "         begin \n";
                varQ += "             If floor(@Roundby) > 0 \n";
                varQ += "                 begin \n";
                // @i is computed inside the nonzero branch, so Floor(@val / @Roundby) never
                // divides by zero.
                varQ += "                     set @i = Floor(@val / @Roundby) \n";
                varQ += "                     If (@strBy = 'H') \n";
                varQ += "                     begin \n";
                varQ += "                         If (@val / @Roundby - @i) > 0 \n";
                varQ += "                             set @RoundOff = (@i * @Roundby) + @Roundby \n";
                varQ += "                         Else \n";
                varQ += "                             set @RoundOff = (@i * @Roundby) \n";
                varQ += "                     End \n";
                varQ += "                     Else If (@strBy = 'B') \n";
                varQ += "                     begin \n";
                varQ += "                         If (((@i * @Roundby) + @Roundby / 2) > @val) \n";
                varQ += "                             set @RoundOff = (@i * @Roundby) \n";
                varQ += "                         Else \n";
                varQ += "                             set @RoundOff = (@i * @Roundby) + @Roundby \n";
                varQ += "                     End \n";
                varQ += "                     Else If (@strBy = 'L') \n";
                varQ += "                     begin \n";
                varQ += "                         set @RoundOff = (@i * @Roundby) \n";
                varQ += "                     End \n";
                varQ += "                     Else \n";
                varQ += "                     begin \n";
                varQ += "                         set @RoundOff = @val \n";
                varQ += "                     End \n";
                varQ += "                 End \n";
                varQ += "             Else \n";
                varQ += "                 begin \n";
                varQ += "                     set @Roundby = @Roundby \n";
                // For a step below 1, the integer part is set aside and added back through
                // Floor(@val). For example, 12.30 with step 0.5 and 'H' gives 0 + 0.5 + 12 = 12.5.
                varQ += "                     set @i = @val - floor(@val) \n";
                varQ += "                     If (@strBy = 'H') \n";
                varQ += "                         If ((@i - (Floor(@i / @Roundby) * @Roundby)) > 0) \n";
                varQ += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + floor(@val) \n";
                varQ += "                         Else \n";
                varQ += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                varQ += "                     Else If (@strBy = 'B') \n";
                varQ += "                         If ((Floor(@i / @Roundby) * @Roundby) + Floor(@val) + @Roundby / 2) > @val \n";
                varQ += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                varQ += "                         Else \n";
                varQ += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + Floor(@val) \n";
                varQ += "                     Else If (@strBy = 'L') \n";
                varQ += "                         set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                varQ += "                     Else \n";
                varQ += "                        set @RoundOff = @val \n";
                varQ += "                 End \n";
                varQ += "         End \n";
                varQ += "         return @RoundOff \n";
                varQ += " End \n";
            }
            CreateFunction("GetRoundOff", varQ);
            varQ = "";
            if (BackEnd == "MYSQL") {
            } else {
                // Records one expense line against the DAY_REFNO counter within one transaction.
                // The counter's current value becomes the Ref_No of both the expense row and the
                // log row. dbo.OrderNo then stores the next value, so 'EX0099' is used and
                // 'EX0100' is saved.
                varQ = "create  procedure [dbo].[EXPSAVE](@prid int,@remark nvarchar(50),@uid nvarchar(10),@Amt float,@Head nvarchar(6),@dt datetime,@Flg nvarchar(1)) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as  \n";
                varQ += " Declare @refNo nvarchar(20) \n";
                varQ += " declare @dtt datetime \n";
                varQ += " set @dtt=(select getdate()) \n";
                // XACT_ABORT ON makes a run-time error in any statement below abort the batch and
                // roll back the whole transaction. A failed insert therefore cannot leave the
                // counter advanced.
                varQ += " SET XACT_ABORT ON \n";
                varQ += " begin tran \n";
                // UPDLOCK with HOLDLOCK keeps the counter locked until commit. A second caller
                // reading DAY_REFNO waits instead of getting the same number.
                varQ += " set @refNo =(select DAY_REFNO from POS_Config with (updlock, holdlock)) \n";
                // When @Flg is 'R', the amount goes into Rec with Pay 0. Any other flag puts it
                // into Pay with Rec 0.
                varQ += " if(@Flg='R') \n";
                varQ += "   insert into POS_EXP_Trn(PropertyID,Ref_No,DT,Head,Rec,Pay,Flag,Remark,Time,UID)values(@prid,@refNo,@dt,@Head,@Amt,0,@Flg,@remark,GETDATE(),@uid) \n";
                varQ += " else \n";
                varQ += "   insert into POS_EXP_Trn(PropertyID,Ref_No,DT,Head,Rec,Pay,Flag,Remark,Time,UID)values(@prid,@refNo,@dt,@Head,0,@Amt,@Flg,@remark,GETDATE(),@uid) \n";
                varQ += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'ADD','Expense Entry','',@refNo,'S','T') \n";
                varQ += " set @refNo = (select dbo.OrderNo(@refNo)) \n";
                varQ += " update POS_Config set DAY_REFNO=@refNo \n";
                // @@ERROR reflects only the UPDATE right above. Errors in earlier statements have
                // already rolled back under XACT_ABORT.
                varQ += " IF (@@ERROR = 0) \n";
                varQ += "     commit tran \n";
                varQ += " Else \n";
                varQ += "     Rollback tran \n";
            }
            CreateProcedure("EXPSAVE", varQ);
            if (BackEnd == "MYSQL") {
                // MySQL GuestReceipt saves a receipt row numbered from the Guest_Receipt counter,
                // creating the guest first if needed. It then advances the counter with OrderNoNew
                // and returns the number it used as a one-row result.
                varQ = "create procedure GuestReceipt(propertyid int,partyremark nvarchar(200),uid nvarchar(10),Amt double,dt datetime,Flg nvarchar(1),partydate datetime,venueid int,guestphone nvarchar(15),partyname nvarchar(50),Settid int,paymentremark nvarchar(50)) \n";
                varQ += " begin \n";
                varQ += "   declare refNo nvarchar(20); \n";
                varQ += "   declare tmpguestid int; \n";
                // Any SQL error after this point rolls back the whole transaction, including a
                // guest just created. resignal then passes the original error on to the caller.
                varQ += "   declare exit handler for sqlexception begin rollback; resignal; end; \n";
                varQ += "   start transaction; \n";
                varQ += "   set refNo=(select c.Guest_Receipt from POS_Config c); \n";
                // Guests are matched by phone among rows with Flag 'D'. If two such rows share the
                // phone, the scalar subquery raises an error and the handler rolls back. With no
                // match, a guest row is created, and last_insert_id returns its ID for this
                // connection.
                varQ += "   set tmpguestid=(select g.ID from POS_GUEST g where g.Phone=guestphone and g.Flag='D'); \n";
                varQ += "   if tmpguestid is null then \n";
                varQ += "     insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(propertyid,partyname,'D','A',guestphone); \n";
                varQ += "     set tmpguestid=last_insert_id(); \n";
                varQ += "   end if; \n";
                // The receipt row stores Amt as RecAmount with PayAmount 0. Time comes from now(),
                // while DT comes from the caller.
                varQ += "   insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Remark,Party_Date,Time,UID,Payment_Remark,VenueID) values(propertyid,refNo,dt,0,Amt,Flg,tmpguestid,Settid,partyremark,partydate,now(),uid,paymentremark,venueid); \n";
                varQ += "   insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',now(),uid,'ADD','Guest Receipt','',refNo,'S','T'); \n";
                varQ += "   update POS_Config c set c.Guest_Receipt=OrderNoNew(refNo); \n";
                varQ += "   commit; \n";
                // refNo still holds the value from before the increment, so the caller receives
                // the number this receipt used.
                varQ += "   select refNo; \n";
                varQ += " end ";
            } else {
            // The T-SQL GuestReceipt performs the same steps in one transaction, relying on
            // XACT_ABORT for errors.
            varQ = "create  procedure [dbo].[GuestReceipt](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@partydate datetime,@venueid int,@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50)) \n";
            varQ += " WITH ENCRYPTION \n";
            varQ += " as  \n";
            varQ += " Declare @refNo nvarchar(20) \n";
            varQ += " Declare @tmpguestid nvarchar(20) \n";
            varQ += " SET XACT_ABORT ON \n";
            varQ += " begin tran \n";
            varQ += " declare @dtt datetime \n";
            varQ += " set @dtt=(select getdate()) \n";
            // UPDLOCK and HOLDLOCK hold the counter row until commit, so two receipts saved at the
            // same time cannot get the same number.
            varQ += " set @refNo =(select Guest_Receipt from POS_Config with (updlock, holdlock)) \n";
            varQ += "       set @tmpguestid= (select ID from POS_GUEST where Phone=@guestphone and Flag='D') \n";
            varQ += "       if @tmpguestid is null \n";
            varQ += "       Begin \n";
            varQ += "           Insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(@propertyid,@partyname,'D','A',@guestphone) \n";
            // SCOPE_IDENTITY returns the ID generated by this procedure's own insert, not one
            // produced by a trigger.
            varQ += "           set @tmpguestid=(Select Scope_Identity()) \n";
            varQ += "       End \n";
            varQ += " insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Remark,Party_Date,Time,UID,Payment_Remark,VenueID)values(@propertyid,@refNo,@dt,0,@Amt,@Flg,@tmpguestid,@Settid,@partyremark,@partydate,GETDATE(),@uid,@paymentremark,@Venueid) \n";
            varQ += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'ADD','Guest Receipt','',@refNo,'S','T') \n";
            varQ += " declare @tmprefno nvarchar(20) \n";
            // @tmprefno keeps this receipt's number, because the next line overwrites @refNo with
            // the following value.
            varQ += " set @tmprefno=@refno \n";
            varQ += " set @refNo = (select dbo.OrderNoNew(@refNo)) \n";
            varQ += " update POS_Config set Guest_Receipt=@refNo \n";
            varQ += " select @tmprefNo \n";
            varQ += " IF (@@ERROR = 0) \n";
            varQ += "     commit tran \n";
            varQ += " Else \n";
            varQ += "     Rollback tran \n";
            }
            CreateProcedure("GuestReceipt", varQ);
            if (BackEnd == "MYSQL") {
                // Rewrites an existing receipt under the number passed in as refNo. The guest is
                // found or created as in GuestReceipt, the old rows are replaced by one new row,
                // and an 'EDIT' log entry is written. The Guest_Receipt counter is not touched,
                // and refNo is returned unchanged.
                varQ = "create procedure GuestReceiptEdit(propertyid int,partyremark nvarchar(200),uid nvarchar(10),Amt double,dt datetime,Flg nvarchar(1),partydate datetime,venueid int,guestphone nvarchar(15),partyname nvarchar(50),Settid int,paymentremark nvarchar(50),refNo nvarchar(20)) \n";
                varQ += " begin \n";
                varQ += "   declare tmpguestid int; \n";
                varQ += "   declare exit handler for sqlexception begin rollback; resignal; end; \n";
                varQ += "   start transaction; \n";
                varQ += "   set tmpguestid=(select g.ID from POS_GUEST g where g.Phone=guestphone and g.Flag='D'); \n";
                varQ += "   if tmpguestid is null then \n";
                varQ += "     insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(propertyid,partyname,'D','A',guestphone); \n";
                varQ += "     set tmpguestid=last_insert_id(); \n";
                varQ += "   end if; \n";
                // Deleting by Ref_No alone removes every row carrying that number, whatever its
                // Flag or PropertyID. A number with no rows simply gets a new one.
                varQ += "   delete v from POS_Buyer_Vendor_Trn v where v.Ref_No=refNo; \n";
                varQ += "   insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Remark,Party_Date,Time,UID,Payment_Remark,VenueID) values(propertyid,refNo,dt,0,Amt,Flg,tmpguestid,Settid,partyremark,partydate,now(),uid,paymentremark,venueid); \n";
                varQ += "   insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',now(),uid,'EDIT','Guest Receipt','',refNo,'S','T'); \n";
                varQ += "   commit; \n";
                varQ += "   select refNo; \n";
                varQ += " end ";
            } else {
            // The same steps run under XACT_ABORT, so a failure in the insert after the delete
            // also undoes the delete.
            varQ = "create  procedure [dbo].[GuestReceiptEdit](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@partydate datetime,@venueid int,@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50),@refNo nvarchar(20)) \n";
            varQ += " WITH ENCRYPTION \n";
            varQ += " as  \n";
            varQ += " Declare @tmpguestid nvarchar(20) \n";
            varQ += " SET XACT_ABORT ON \n";
            varQ += " begin tran \n";
            varQ += " declare @dtt datetime \n";
            varQ += " set @dtt=(select getdate()) \n";
            varQ += "       set @tmpguestid= (select ID from POS_GUEST where Phone=@guestphone and Flag='D') \n";
            varQ += "       if @tmpguestid is null \n";
            varQ += "       Begin \n";
            varQ += "           Insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(@propertyid,@partyname,'D','A',@guestphone) \n";
            varQ += "           set @tmpguestid=(Select Scope_Identity()) \n";
            varQ += "       End \n";
            varQ += " delete from POS_Buyer_Vendor_Trn where Ref_No=@refNo \n";
            varQ += " insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Remark,Party_Date,Time,UID,Payment_Remark,VenueID)values(@propertyid,@refNo,@dt,0,@Amt,@Flg,@tmpguestid,@Settid,@partyremark,@partydate,GETDATE(),@uid,@paymentremark,@Venueid) \n";
            varQ += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'EDIT','Guest Receipt','',@refNo,'S','T') \n";
            varQ += " declare @tmprefno nvarchar(20) \n";
            varQ += " set @tmprefno=@refno \n";
            varQ += " select @tmprefNo \n";
            varQ += " IF (@@ERROR = 0) \n";
            varQ += "     commit tran \n";
            varQ += " Else \n";
            varQ += "     Rollback tran \n";
            }
            CreateProcedure("GuestReceiptEdit", varQ);
            varQ = "";
            if (BackEnd == "MYSQL") {
            } else {
                // Adds a tax structure row and returns its new identity through a SELECT, so the
                // caller reads the ID as a one-row result.
                varQ = "create  procedure [dbo].[inserttaxstrumaster](@taxstruname nvarchar(30),@taxtype nvarchar(1),@status nvarchar(1),@dt datetime,@module nvarchar(1)) \n";
                varQ += " WITH ENCRYPTION \n";
                varQ += " as  \n";
                varQ += " begin  \n";
                varQ += "   insert into POS_taxStru(taxstruName,taxtype,status,UPD_DATE,Modules)  values(@taxstruname,@taxtype,@status,@dt,@module) \n";
                varQ += "   declare @id int\n";
                varQ += "   SET @id=SCOPE_IDENTITY()\n";
                varQ += "   select @id \n";
                varQ += " end \n";
                // This CreateProcedure call sits inside the non-MYSQL branch, so on MYSQL no
                // inserttaxstrumaster text is passed on.
                CreateProcedure("inserttaxstrumaster", varQ);
            }
            // Adds a user type row and returns its new identity in the same way as
            // inserttaxstrumaster. This section has no BackEnd check, so the same text goes to
            // CreateProcedure whatever BackEnd holds.
            varQ = "create  procedure [dbo].[insertusertypemaster](@description nvarchar(30),@status nvarchar(1),@adminright bit,@commonuser bit) \n";
            varQ += " WITH ENCRYPTION \n";
            varQ += " as  \n";
            varQ += " begin  \n";
            varQ += "   insert into POS_User_Typ(Description,Status,AdminRights,C_User)  values(@description,@status,@adminright,@commonuser) \n";
            varQ += "   declare @id int\n";
            varQ += "   SET @id=SCOPE_IDENTITY()\n";
            varQ += "   select @id \n";
            varQ += " end \n";
            CreateProcedure("insertusertypemaster", varQ);
            // Backs up the database whose name arrives in @ss to a file under the Server_Path
            // stored in POS_COMP.
            varQ = "create  procedure [dbo].[SQLDBBACKUP](@ss nvarchar(100)) \n";
            varQ += " WITH ENCRYPTION \n";
            varQ += " as  \n";
            varQ += " begin  \n";
            varQ += "   declare @path varchar(1000) \n";
            varQ += "   declare @compcode nvarchar(50) \n";
            varQ += "   Set @compcode=@ss \n";
            // Style 121 formats the date as yyyy-mm-dd followed by the time, and char(10) keeps
            // only the date. Every backup taken on the same day therefore targets the same file
            // name. If POS_COMP holds more than one row, the scalar subquery raises an error.
            varQ += "   Set @path=(select Server_Path from POS_COMP)+'/Backup/Backup'+convert(char(10),getdate(),121)+'.bak' \n";
            // BACKUP DATABASE takes both the database name and the path from variables, so one
            // procedure serves whatever name the caller passes.
            varQ += "   Backup Database @compcode to Disk =@path  \n";
            varQ += " end \n";
            CreateProcedure("SQLDBBACKUP", varQ);

        }

    }
}
