/*
 * Tests the persistence building blocks beneath the object spaces. Object ids compare by value,
 * and a translation list maps temporary ids to stored ids and timestamps. A Datablock holds object
 * contents by id and rekeys them after translation. An id collection drops duplicates and hands
 * out ids in insertion order. A small OR mapping read from XML, written out and read again must
 * come back unchanged, and a broken mapping is reported through HasErrors or an XmlException.
 */
using System.IO;
using System.Xml;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence.ORMapping;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>
    /// Each test builds its own objects, so no fixture or database is needed.
    /// </summary>
    public class Part004Tests
    {
        [Fact]
        public void IdsOfSameClassKeyAndVersionAreEqualAndHashAlike()
        {
            // Ids built separately from equal arguments are equal and hash alike. A different
            // second argument, or an added timestamp, makes them differ, and CloneWithTimestamp(7)
            // equals a TimestampedDefaultId built with 7.
            ObjectId a = new DefaultId(42, 3), b = new DefaultId(42, 3);
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.NotEqual(a, new DefaultId(42, 4));
            Assert.NotEqual(a, new TimestampedDefaultId(42, 3, 7));
            Assert.Equal(new TimestampedDefaultId(42, 3, 7), ((DefaultId)a).CloneWithTimestamp(7));
        }

        [Fact]
        public void TranslationMapsNewIdsAndLeavesOthers()
        {
            var list = new IdTranslationList();
            // The string key stands for an id not yet stored; the translation maps it to the
            // stored key 100.
            ObjectId temp = new DefaultId("new1", 1), stored = new DefaultId(100, 1), other = new DefaultId(5, 1);
            list.AddTranslation(temp, stored);
            list.AddTimestampTranslation(stored, 9);
            // The lookup is by equality, since a fresh id with the same arguments is translated.
            // An id with no translation comes back as the same instance, and a missing timestamp
            // gives -1.
            Assert.Equal(stored, list.TranslateToNewId(new DefaultId("new1", 1)));
            Assert.Same(other, list.TranslateToNewId(other));
            Assert.Equal(9, list.TranslateTimestamp(stored));
            Assert.Equal(-1, list.TranslateTimestamp(other));
        }

        [Fact]
        public void DatablockHoldsContentsByIdAndFollowsTranslation()
        {
            var block = new Datablock();
            ObjectId temp = new DefaultId("t", 2), target = new DefaultId("u", 2);
            // The first call creates the contents; a later call with an equal id returns the same
            // object.
            var contents = block.GetEnsuredObjectContents(temp);
            contents.SetMember(3, "name");
            contents.SetMember(1, new SingleAssociationEnd(target, 0));
            Assert.Same(contents, block.GetEnsuredObjectContents(new DefaultId("t", 2)));
            // Setting member 3 makes four members, indexes 0 to 3, while member 0 stays
            // unassigned.
            Assert.Equal(4, contents.MemberCount);
            Assert.False(contents.IsMemberAssigned(0));
            Assert.Equal("name", contents.GetMember(3));

            var translation = new IdTranslationList();
            translation.AddTranslation(temp, new DefaultId(1, 2));
            translation.AddTranslation(target, new DefaultId(2, 2));
            // Applying the translation moves the contents from "t" to (1, 2), so the old id finds
            // nothing. It also rewrites the link held in member 1 from "u" to (2, 2).
            block.ApplyTranslationList(translation);
            Assert.Null(block.GetObjectContents(temp));
            var moved = block.GetObjectContents(new DefaultId(1, 2));
            Assert.Same(contents, moved);
            Assert.Equal(new DefaultId(2, 2), ((SingleAssociationEnd)moved.GetMember(1)).Id);
        }

        [Fact]
        public void IdCollectionHandsOutBlocksInOrderWithoutDuplicates()
        {
            var ids = new ObjectIdCollection();
            for (int i = 0; i < 5; i++) ids.Add(new DefaultId(i, 1));
            // Adding an equal id again leaves the count at five.
            ids.Add(new DefaultId(0, 1));
            Assert.Equal(5, ids.Count);
            // Extraction takes ids in insertion order and removes them: the block holds 0, 1 and
            // 2, and 3 is the first left.
            var first = ids.ExtractIds(3);
            Assert.Equal(3, first.Count);
            Assert.Equal(new DefaultId(0, 1), first.Any);
            Assert.Equal(new DefaultId(3, 1), ids.Any);
            Assert.False(ids.Contains(new DefaultId(1, 1)));
        }

        /// <summary>
        /// Customer has a main alias with a stop-time column. Hire has a mandatory single link to
        /// Customer through CUST, and database Main defines both tables, a primary index and a
        /// foreign key from CUST to CUSTOMER.ID.
        /// </summary>
        const string Mapping =
            "<ORMapping>" +
            "<ClassDef Name='Customer' Database='Main'>" +
            "<AliasDef Name='C' Table='CUSTOMER' IsMainAlias='True' ContainsStopTime='True'><KeyImpl Name='Id'><KeyColumn Name='ID'/></KeyImpl></AliasDef>" +
            "<KeyDef Name='Id' Signature='System.Int32' IsId='True' KeyMapper='DefaultEcoIdMapper'/>" +
            "<AttributeDef Name='Name' Alias='C' Columns='NAME'/></ClassDef>" +
            "<ClassDef Name='Hire' Database='Main'>" +
            "<AliasDef Name='H' Table='HIRE'><KeyImpl Name='Id'><KeyColumn Name='ID'/></KeyImpl></AliasDef>" +
            "<KeyDef Name='Id' Signature='System.Int32' IsId='True' KeyMapper='DefaultEcoIdMapper'/>" +
            "<SingleLinkDef Name='Customer' Alias='H' Columns='CUST' Key='Customer.Id' Mandatory='True'/></ClassDef>" +
            "<Database Name='Main'>" +
            "<Table Name='CUSTOMER'><Column Name='ID' Type='INTEGER'/><Column Name='NAME' AllowNULL='True' Type='VARCHAR(40)' Length='40'/>" +
            "<Column Name='TIMESTAMPSTOP' Type='INTEGER'/><Index Name='PK_CUSTOMER' Columns='ID' IsUnique='True' IsPrimary='True'/></Table>" +
            "<Table Name='HIRE'><Column Name='ID' Type='INTEGER'/><Column Name='CUST' Type='INTEGER'/>" +
            "<ForeignKey Name='FK_HIRE_CUST' Columns='CUST' Table='CUSTOMER' ForeignColumns='ID'/></Table>" +
            "</Database></ORMapping>";

        static ORMappingDefinition Read(string xml)
        {
            var doc = new XmlDocument();
            // The string is parsed into an XmlDocument first, because this reader overload takes a
            // document, not text.
            doc.LoadXml(xml);
            return new ORMappingXmlReader().ReadMappingXml(doc);
        }

        [Fact]
        public void MappingXmlReadsBackAsWritten()
        {
            var mapping = Read(Mapping);
            // The mapping's messages are joined into the failure text, so a failed check shows
            // why.
            Assert.False(mapping.HasErrors, string.Join("; ", new System.Collections.Generic.List<string>(System.Linq.Enumerable.Cast<string>(mapping.Messages))));
            string written = new ORMappingXmlGenerator().GenerateMappingXmlString(mapping);
            var reread = Read(written);
            // The second generated string is compared with the first, not with the input, since
            // the generator may write the XML differently from how it was given.
            Assert.Equal(written, new ORMappingXmlGenerator().GenerateMappingXmlString(reread));

            var link = (SingleLinkDefinition)reread.Classes["Hire"].Features["Customer"];
            // Reading resolves the link's Customer.Id key to the Customer class of the same
            // definition.
            Assert.Same(reread.Classes["Customer"], link.OtherEnd);
            Assert.Equal("CUST", link.Columns[0].Name);
            Assert.False(link.Columns[0].AllowNull);
            var main = reread.Databases["Main"];
            Assert.Equal("ID", main.Tables["HIRE"].ForeignKeys["FK_HIRE_CUST"].ForeignColumns[0].Name);
            Assert.Equal("PK_CUSTOMER", main.Tables["CUSTOMER"].PrimaryKeyIndex.Name);
            var alias = reread.Classes["Customer"].MainAlias;
            // ContainsStopTime='True' gives the alias TIMESTAMPSTOP as its stop-time column, and
            // no start-time column is set.
            Assert.Equal("TIMESTAMPSTOP", alias.StopTimeColumn.Column.Name);
            Assert.Null(alias.StartTimeColumn);
            Assert.Same(alias.IdKey, reread.Classes["Customer"].Id.KeyImplementations[0]);
        }

        [Fact]
        public void MappingWithUnknownTableIsReportedAsError()
        {
            // Only the Hire alias matches "Table='HIRE'>"; the table definition uses Name='HIRE'.
            // The alias then points at a table Main lacks, and the reader records an error message
            // instead of throwing.
            var mapping = Read(Mapping.Replace("Table='HIRE'>", "Table='NOPE'>"));
            Assert.True(mapping.HasErrors);
            Assert.Contains(System.Linq.Enumerable.Cast<string>(mapping.Messages), m => m.Contains("sUnknownTableInAlias"));
        }

        [Fact]
        public void MalformedMappingFileIsRejected()
        {
            string file = Path.GetTempFileName();
            // ClassDef is never closed, so the file is not well-formed XML.
            File.WriteAllText(file, "<ORMapping><ClassDef Name='A'></ORMapping>");
            try
            {
                Assert.Throws<XmlException>(() => new ORMappingXmlReader().ReadMappingXml(file));
            }
            finally
            {
                // The temporary file is removed even when the assertion fails.
                File.Delete(file);
            }
        }
    }
}
