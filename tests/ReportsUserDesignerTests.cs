/*
 * Checks that FieldListNodeBase.GetNodeType turns each TypeSpecifics value into a CLR type, with a
 * calculated field falling back to object.
 */
using System;
using DevExpress.Data.Browsing.Design;
using DevExpress.Garsator.Reports.UserDesigner.FieldList;
using DevExpress.Garsator.Reports.UserDesigner.FieldList.Native;
using Xunit;

namespace Tests {
    public class ReportsUserDesignerTests {
        /// <summary>
        /// An empty subclass lets the test create nodes and call the base class's GetNodeType as it
        /// stands.
        /// </summary>
        class Node : FieldListNodeBase { }

        [Fact]
        public void FieldListNodeTypeFollowsItsTypeSpecificsAndFallsBackToObject() {
            Assert.Equal(typeof(string), new Node { TypeSpecifics = TypeSpecifics.String }.GetNodeType());
            Assert.Equal(typeof(int), new Node { TypeSpecifics = TypeSpecifics.Int }.GetNodeType());
            Assert.Equal(typeof(float), new Node { TypeSpecifics = TypeSpecifics.Float }.GetNodeType());
            Assert.Equal(typeof(bool), new Node { TypeSpecifics = TypeSpecifics.Boolean }.GetNodeType());
            Assert.Equal(typeof(DateTime), new Node { TypeSpecifics = TypeSpecifics.DateTime }.GetNodeType());
            Assert.Equal(typeof(Guid), new Node { TypeSpecifics = TypeSpecifics.Guid }.GetNodeType());
            // CalculatedField maps to no specific type, so the node reports object.
            Assert.Equal(typeof(object), new Node { TypeSpecifics = TypeSpecifics.CalculatedField }.GetNodeType());
        }
    }
}
