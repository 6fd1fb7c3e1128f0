/*
 * View models for the master-detail relation editor. A RelationGroup stands for one master query
 * name and holds its Relations. A Relation wraps one MasterDetailInfo and holds its Conditions. A
 * MenuItem pairs a query name with a command. Instances are created through
 * ViewModelSource.Create, which is why the constructors are protected. Every change action calls
 * into the shared MasterDetailPresenter rather than editing the collections here, and validity is
 * recomputed from the presenter's ObjectNames on each read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm.POCO;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    [POCOViewModel]
    public class RelationGroup {
        readonly MasterDetailPresenter presenter;
        readonly ObservableCollection<Relation> relations = new ObservableCollection<Relation>();

        public ObservableCollection<Relation> Relations {
            get { return relations; }
        }

        public static RelationGroup Create(string name, MasterDetailPresenter presenter) {
            // ViewModelSource builds the runtime POCO view model type around the protected
            // constructor. That generated type supplies the MVVM features implied by
            // [POCOViewModel].
            return ViewModelSource.Create(() => new RelationGroup(name, presenter));
        }

        protected RelationGroup(string name, MasterDetailPresenter presenter) {
            Name = name;
            this.presenter = presenter;
            // The LINQ query is deferred, so each enumeration rereads ObjectNames and makes fresh
            // MenuItem objects. The group's own name is excluded. With names Customers and Orders,
            // the Customers group offers only Orders.
            AvailableDetailItems = presenter.ObjectNames
                .Where(p => p.Key != Name)
                .Select(n => new MenuItem(n.Key, AddRelation));
        }

        public bool IsValid {
            // Turns false as soon as ObjectNames no longer contains a key equal to Name.
            get { return presenter.ObjectNames.Any(n => n.Key == Name); }
        }

        public IEnumerable<MenuItem> AvailableDetailItems { get; private set; }

        public bool IsEditable { get; private set; }

        public string Name { get; private set; }

        public void AddRelation(string detailName) {
            // The group's Name is always passed as the master side. For example, choosing Orders
            // in the Customers group calls AddRelationsBetweenQueries("Customers", "Orders").
            presenter.AddRelationsBetweenQueries(Name, detailName);
        }
    }

    public class MenuItem {
        public string Name { get; private set; }
        public ICommand Command { get; private set; }

        public MenuItem(string name, Action<string> execute) {
            Name = name;
            // The command passes this item's own Name to execute. The group's AddRelation
            // therefore receives the name of the detail query that was clicked.
            Command = DelegateCommandFactory.Create(() => { execute(Name); });
        }
    }

    [POCOViewModel()]
    public class Relation {
        readonly ObservableCollection<Condition> conditions = new ObservableCollection<Condition>();
        readonly RelationGroup parentGroup;
        readonly MasterDetailInfo info;
        readonly MasterDetailPresenter presenter;
        public ObservableCollection<Condition> Conditions {
            get { return conditions; }
        }

        public static Relation Create(RelationGroup parentGroup, MasterDetailInfo info, MasterDetailPresenter presenter) {
            return ViewModelSource.Create(() => new Relation(parentGroup, info, presenter));
        }

        protected Relation(RelationGroup parentGroup, MasterDetailInfo info, MasterDetailPresenter presenter) {
            this.parentGroup = parentGroup;
            this.info = info;
            this.presenter = presenter;
        }

        public string Name {
            get { return info.Name; }
        }

        public bool IsValid {
            // Both the master and the detail query names must be present in ObjectNames. If either
            // is missing, the relation reports invalid.
            get { return presenter.ObjectNames.Any(n => n.Key == info.MasterQueryName) && presenter.ObjectNames.Any(n => n.Key == info.DetailQueryName); }
        }

        public void RemoveRelation() {
            presenter.RemoveRelation(info);
        }

        public void AddCondition() {
            // Uses this relation's name and its master and detail query names, and passes null for
            // the two remaining arguments.
            presenter.AddCondition(info.Name, info.MasterQueryName, null, info.DetailQueryName, null);
        }

        public MasterDetailInfo Info { get { return info; }}
    }
}
