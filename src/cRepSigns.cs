/*
 * Creates three tables on first use: a list of printed reports, the designation that signs each
 * numbered cell of each report, and one stamp text per designation. It then fills them from fixed
 * rows and from the branch record. doCreate4Reps checks for the RepsSigns table and, only when it
 * is absent, creates all three tables, seeds Reps and RepsSigns, and calls getStmpBrn. getStmpBrn
 * fills Signs from the five Stamp columns of the branch reader. delAllSigns empties Signs through
 * GlobalClass.cnEstCurrent rather than a passed connection. Every method runs commands directly,
 * so the connection must already be open.
 */
using System;
using System.Data.SqlServerCe;

using Esta12;

namespace Esta12
{
    /// <summary>
    /// Holds no fields, so each call depends only on the connection it is given or on
    /// GlobalClass.cnEstCurrent, and instances are interchangeable.
    /// </summary>
    class cRepSigns
    {
        #region Public Methods

        /// <summary>
        /// Builds and seeds the signature tables in one pass, using RepsSigns as the only marker of
        /// whether the work was done. There is no transaction. If any statement throws, the
        /// exception leaves the method and whatever was created stays. Once RepsSigns exists, later
        /// calls skip the whole block, even if Reps, Signs or the seed rows are incomplete. If Reps
        /// or Signs already exist while RepsSigns does not, their CREATE TABLE throws partway
        /// through.
        /// </summary>
        public void doCreate4Reps(SqlCeConnection cn)
        {
            string SQL;

            // The check looks only at RepsSigns, so it is also the table that must be created
            // first for the guard to mean anything on the next run.
            if (!RepsSignsExists(cn))
            {
                // One command object is reused for every statement by replacing CommandText, and
                // every statement is literal SQL with no parameters.
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = cn;
                // RepID here is smallint while Reps.RepID is int. Every id seeded below is at most
                // 1001, so all of them fit both columns.
                SQL = "CREATE TABLE [RepsSigns] ([RepID] smallint NOT NULL, [CellNo] smallint NOT NULL, [Desig] nvarchar(10) NOT NULL)";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // The key spans all three columns, so one report cell may hold several
                // designations. Two rows differ as long as any column differs: (1, 4, '') and (1,
                // 5, '') are distinct, but inserting (1, 1, 'JE') twice throws.
                SQL = "ALTER TABLE [RepsSigns] ADD CONSTRAINT [PK__RepsSigns__0000000000000D62] PRIMARY KEY ([RepID],[CellNo],[Desig])";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // Reps maps a report id to a display name. RepsSigns has no foreign key to it, so
                // the two tables are linked only by matching RepID values.
                SQL = "CREATE TABLE [Reps] ([RepID] int NOT NULL, [RepName] nvarchar(100) NULL)";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // With RepID as the key, each report id can be inserted once. A repeated id in the
                // seed list below would throw and end the method with the list half loaded.
                SQL = "ALTER TABLE [Reps] ADD CONSTRAINT [PK__Reps__0000000000000D70] PRIMARY KEY ([RepID])";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // Signs keeps one stamp text per designation. Stamp is ntext, so its length is not
                // capped at the 10 characters that limit Desig.
                SQL = "CREATE TABLE [Signs] (  [Desig] nvarchar(10) NOT NULL, [Stamp] ntext NULL)";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // Keying on Desig alone means a second insert for the same designation throws.
                // getStmpBrn depends on Signs having no row yet for the designations it writes.
                SQL = "ALTER TABLE [Signs] ADD CONSTRAINT [PK__Signs__0000000000000D53] PRIMARY KEY ([Desig])";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // The report list is written in a fixed order that is not numeric, starting with
                // 600, 803, 1000 and 1001 before 1 to 25. Because RepID is the key, the order rows
                // go in has no effect on lookups.
                SQL = "Insert Into Reps(RepID, RepName) Values (600, 'Material & Labour Summary')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (803, 'Schedule for Agreement')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (1000, 'Analysis')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (1001, 'Details of Measurements')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // Ids 1 to 25 are not contiguous: 16 and 20 are never inserted, so any code that
                // walks report ids should not assume every number in the range exists.
                SQL = "Insert Into Reps(RepID, RepName) Values (1, 'Detailed Estimate')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (2, 'Schedule of Work (% Rate)')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (3, 'Schedule of Work (Item Rate)')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (4, 'Abstract of Cost-Original Estimate')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (5, 'Abstract of Cost-Original Estimate (% Rate)')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (6, 'Abstract of Cost-Original Estimate (Item Rate)')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (7, 'Quotation')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (8, 'Estimate Market Rates')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (9, 'History')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (10, 'Estimate Materials Rates')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (11, 'Estimate Materials Rates SR')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (12, 'Justification Statement')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // Id 120 is inserted between 12 and 13 and id 141 between 14 and 15, keeping each
                // near its related report in this list. Their numeric position in the table is
                // unaffected.
                SQL = "Insert Into Reps(RepID, RepName) Values (120, 'Justification Statement Extra/Subs')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (13, 'Estimate Materials & Labour')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (14, 'Estimate Materials & Labour(By Item Id)')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (141, 'Estimate Materials & Labour(By Item MatId)')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (15, 'Extra Item Statement')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (17, 'Substituted Item Statement')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (18, 'Bill Schedule')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (19, 'Deviation Statement')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (21, 'Cement/White Cement Cunsumption Statement')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (22, 'Quantity of Cement/Bitumen')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (23, 'Part-Rate Statement')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (24, 'Revised Estimate')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (25, 'Bill Form')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (101, 'Comparative Statement')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into Reps(RepID, RepName) Values (140, 'Lowest Quoted')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // Signature cells for each report follow. Every report id seeded into Reps gets
                // rows here, and in each one cell 1 is JE, cell 2 is AE and cell 3 is EE.
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // Reports 1, 4, 8 and 9 also get cells 4, 5 and 6 with a blank designation, giving
                // them six cells instead of three. The key stays unique because CellNo differs.
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1, 4, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1, 5, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1, 6, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (4, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (4, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (4, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (4, 4, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (4, 5, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (4, 6, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (8, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (8, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (8, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (8, 4, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (8, 5, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (8, 6, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (9, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (9, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (9, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (9, 4, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (9, 5, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (9, 6, '')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // From report 600 onward each report gets only cells 1 to 3, with no blank rows.
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (600, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (600, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (600, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (803, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (803, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (803, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1000, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1000, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1000, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1001, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1001, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (1001, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (2, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (2, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (2, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (3, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (3, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (3, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (5, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (5, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (5, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (6, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (6, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (6, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (7, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (7, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (7, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (10, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (10, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (10, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (11, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (11, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (11, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (12, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (12, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (12, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (120, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (120, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (120, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (13, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (13, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (13, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (14, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (14, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (14, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (141, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (141, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (141, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (15, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (15, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (15, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (17, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (17, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (17, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (18, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (18, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (18, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (19, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (19, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (19, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (21, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (21, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (21, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (22, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (22, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (22, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (23, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (23, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (23, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (24, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (24, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (24, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (25, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (25, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (25, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (101, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (101, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (101, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (140, 1, 'JE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (140, 2, 'AE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = "Insert Into RepsSigns (RepID, CellNo, Desig) Values (140, 3, 'EE')";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // The command is released before getStmpBrn runs, because that method builds its
                // own parameterized command on the same connection.
                cmd.Dispose();
                // Stamps are copied only on this first-creation path, so a database that already
                // has RepsSigns never refreshes Signs through this method.
                getStmpBrn(cn);
            }

        }

        /// <summary>
        /// Copies up to five stamp texts from the branch record into Signs, one per designation. It
        /// writes a row only for stamps that are not empty. Any exception inside the try ends the
        /// method without reaching the caller, so a failure on one insert also skips every
        /// designation after it.
        /// </summary>
        public void getStmpBrn(SqlCeConnection cn)
        {
            // The stamps start empty, so if the branch reader returns no rows, every check below
            // fails and Signs gets nothing.
            string Stamp1 = "";
            string Stamp2 = "";
            string Stamp3 = "";
            string Stamp4 = "";
            string Stamp5 = "";
            // Declared outside the try so it is in scope for the insert sequence built after the
            // reader closes.
            SqlCeCommand cmd = null;

            try
            {
                myDataAccessEst db = new myDataAccessEst();
                SqlCeDataReader reader = db.getBranch(cn);
                // Each pass overwrites all five stamps, so when several branch rows come back only
                // the last one's values are used. For example, with two rows where Stamp1 is "A"
                // then "B", EE receives "B".
                while (reader.Read())
                {
                    // A database NULL read through the indexer is DBNull, whose ToString gives an
                    // empty string, so NULL columns are treated the same as blank ones and
                    // skipped.
                    Stamp1 = reader["Stamp1"].ToString();
                    Stamp2 = reader["Stamp2"].ToString();
                    Stamp3 = reader["Stamp3"].ToString();
                    Stamp4 = reader["Stamp4"].ToString();
                    Stamp5 = reader["Stamp5"].ToString();
                }
                // The reader is closed before the inserts start, so the connection is no longer in
                // use by the read when the command runs.
                reader.Close();

                // A single command is built once with @Desig and @Stamp. Each later step only
                // swaps the two parameter values, so the SQL text and parameter list are shared by
                // all five inserts.
                cmd = new SqlCeCommand();
                cmd.Connection = cn;
                // The mapping runs in reverse of the signing order used in RepsSigns: Stamp1 goes
                // to EE, Stamp2 to AE, Stamp3 to JE, Stamp4 to SE and Stamp5 to CE.
                cmd.Parameters.AddWithValue("Desig", "EE");
                cmd.Parameters.AddWithValue("Stamp", Stamp1);
                cmd.CommandText = "Insert Into Signs (Desig, Stamp) Values (@Desig, @Stamp)";
                // An empty stamp sends no insert, so that designation simply has no Signs row
                // rather than a row with blank text.
                if (!Stamp1.Equals(string.Empty)) cmd.ExecuteNonQuery();
                cmd.Parameters["Desig"].Value = "AE";
                cmd.Parameters["Stamp"].Value = Stamp2;
                if (!Stamp2.Equals(string.Empty)) cmd.ExecuteNonQuery();
                cmd.Parameters["Desig"].Value = "JE";
                cmd.Parameters["Stamp"].Value = Stamp3;
                if (!Stamp3.Equals(string.Empty)) cmd.ExecuteNonQuery();
                // SE and CE appear in no RepsSigns row seeded above, so their stamps are stored
                // here without being attached to any report cell by this code.
                cmd.Parameters["Desig"].Value = "SE";
                cmd.Parameters["Stamp"].Value = Stamp4;
                if (!Stamp4.Equals(string.Empty)) cmd.ExecuteNonQuery();
                cmd.Parameters["Desig"].Value = "CE";
                cmd.Parameters["Stamp"].Value = Stamp5;
                if (!Stamp5.Equals(string.Empty)) cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
            }
        }

        /// <summary>
        /// Empties Signs so that getStmpBrn can insert again without hitting the Desig key. It uses
        /// GlobalClass.cnEstCurrent, not a passed connection, so it only clears the right table
        /// when that is the same open database the later getStmpBrn call receives.
        /// </summary>
        public void delAllSigns()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnEstCurrent;
                // The statement has no WHERE clause, so every designation's stamp is removed,
                // including SE and CE.
                cmd.CommandText = "Delete Signs";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Reports whether a table named RepsSigns exists by counting its entry in
        /// information_schema.tables. doCreate4Reps treats a true result as meaning all three
        /// tables and their seed rows are already in place.
        /// </summary>
        private bool RepsSignsExists(SqlCeConnection cn)
        {
            bool blnRetValue = false;

            // The name is compared as a literal, so this matches only a table called RepsSigns and
            // says nothing about Reps or Signs.
            string SQL = "Select Count(*) tabCnt From information_schema.tables Where table_name = 'RepsSigns'";

            SqlCeCommand cmd = new SqlCeCommand(SQL, cn);
            // ExecuteScalar returns the single count value of the first row, which is always
            // present because Count(*) yields a row even when no table matches.
            object cntT = cmd.ExecuteScalar();
            cmd.Dispose();

            // The count is turned into text and parsed back as a short. For example, one matching
            // table gives "1", which parses to 1, which is greater than 0, so the method returns
            // true; no match gives "0" and false.
            if (Convert.ToInt16(cntT.ToString()) > 0)
            {
                blnRetValue = true;
            }

            return (blnRetValue);
        }

        #endregion
    }
}
