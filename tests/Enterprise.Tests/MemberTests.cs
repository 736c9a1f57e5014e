using System;
using System.IO;
using Member.BLL;
using Member.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Member jobs through the Member part's own business layer, on a fresh stand-in database whose
    /// tables the program's own Update Database makes from the table-structure file.
    /// </summary>
    [Collection("Database")]
    public class MemberTests : IClassFixture<DatabaseFixture>
    {
        public MemberTests(DatabaseFixture fixture)
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strDir, "012_SQLDBAccess", "Database", "DBUpdate.xml")))
                strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));

            BasicTools.BOL.BODBInfo.UserName = Database.UserName;
            BasicTools.BOL.BODBInfo.Password = Database.Password;
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
            if (!DataAccess.BLL.BLDataAccess.CheckTableExists("MstrMemberType"))
                Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateDatabase(Path.Combine(strDir, "012_SQLDBAccess", "Database", "DBUpdate.xml")));
        }

        static BOMstrMemberType MemberType(string strCode, int intCodeNext)
        {
            BOMstrMemberType boType = new BOMstrMemberType { Code = strCode, Name = "Type " + strCode, Status = 1, MemberCodeNext = intCodeNext, SubscriptionAmount = 120 };
            Assert.True(new BLMstrMemberType().SaveDetails(boType), BLMstrMemberType.objErr.ErrorMessage);
            return boType;
        }

        [Fact]
        public void NewMemberTakesItsTypesNextCodeAndMovesItOn()
        {
            BOMstrMemberType boType = MemberType("ORD", 15);
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("UPDATE MstrMemberType SET MemberCodePrefix = 'A' WHERE MemberTypeNumber = " + boType.Number));
            BLMstrMember blMember = new BLMstrMember();

            BOMstrMember boFirst = new BOMstrMember { Name = "Anil Kumar", Status = 1, MemberTypeNumber = (int)boType.Number };
            boFirst.Code = blMember.NextMemberTypeWiseCode(boFirst);
            Assert.Equal("A15", boFirst.Code);
            Assert.True(blMember.SaveDetails(boFirst), BLMstrMember.objErr.ErrorMessage);

            BOMstrMember boSecond = new BOMstrMember { Name = "Beena", Status = 1, MemberTypeNumber = (int)boType.Number };
            Assert.Equal("A16", blMember.NextMemberTypeWiseCode(boSecond));

            // Saving a found member again leaves the counter where it is.
            BOMstrMember boFound = blMember.FindDetails(boFirst.Number);
            Assert.Equal("A15", boFound.Code);
            Assert.True(blMember.SaveDetails(boFound), BLMstrMember.objErr.ErrorMessage);
            Assert.Equal("A16", blMember.NextMemberTypeWiseCode(boSecond));
        }

        [Fact]
        public void MemberWithoutNameOrCodeIsRefused()
        {
            BOMstrMemberType boType = MemberType("NML", 1);
            BLMstrMember blMember = new BLMstrMember();

            Assert.False(blMember.SaveDetails(new BOMstrMember { Code = "N1", MemberTypeNumber = (int)boType.Number }));
            Assert.Equal("Name field can not be blank", BLMstrMember.objErr.ErrorMessage);
            Assert.False(blMember.SaveDetails(new BOMstrMember { Name = "Chandran", MemberTypeNumber = (int)boType.Number }));
            Assert.Equal("Code field can not be blank", BLMstrMember.objErr.ErrorMessage);
            Assert.Equal("1", blMember.NextMemberTypeWiseCode(new BOMstrMember { MemberTypeNumber = (int)boType.Number }));
        }
    }
}
