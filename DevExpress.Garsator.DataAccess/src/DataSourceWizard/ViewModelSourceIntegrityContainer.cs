/*
 * Extends the IoC container so view models are created through ViewModelSource rather than plain
 * construction. RegisterViewModel registers a factory that builds an expression calling the
 * greediest constructor. Each constructor parameter is resolved from this container, the instance
 * is created from that expression, and property injection then runs as for a normal type
 * registration.
 */
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils.IoC;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	public class ViewModelSourceIntegrityContainer : IntegrityContainer {
		public FactoryRegistration RegisterViewModel<TServiceType, TConcreteType>()
			where TConcreteType : class, TServiceType {
			return RegisterFactory<TServiceType>(() => {
				// The expression is rebuilt on every resolution, so each call produces a fresh
				// instance.
				var instance = ViewModelSource.Create(GenerateExpression<TConcreteType>(this));
				var constructor = SelectMostGreedyConstructor(typeof(TConcreteType));
				var typeRegistration = new TypeRegistration(typeof(TConcreteType), constructor);
				// Property injection runs after construction and uses the same greediest
				// constructor that the expression called.
				InitializeProperties(instance, typeRegistration);
				return (TServiceType)(object)instance;
			});
		}
		public FactoryRegistration RegisterViewModel<TConcreteType>()
			where TConcreteType : class {
			// Registers the type as its own service.
			return RegisterViewModel<TConcreteType, TConcreteType>();
		}
		static Expression<System.Func<T>> GenerateExpression<T>(IntegrityContainer container)
			where T : class {
			var constructor = SelectMostGreedyConstructor(typeof(T));
			var containerConstExpression = Expression.Constant(container, typeof(IntegrityContainer));
			// The method name is taken from a lambda, and the parameterless overload is then
			// looked up and made generic for each parameter type. For example, a constructor (IFoo
			// a, IBar b) becomes new T(container.Resolve<IFoo>(), container.Resolve<IBar>()).
			string resolveMethodName = ExpressionHelper.GetMethodName(() => container.Resolve((System.Type)null));

			var resolveGenericMethodinfo = typeof(IntegrityContainer).GetMethod(resolveMethodName, System.Type.EmptyTypes);
			var arguments = constructor.GetParameters().Select(x =>
				Expression.Call(containerConstExpression, resolveGenericMethodinfo.MakeGenericMethod(x.ParameterType)))
				.ToArray();
			return Expression.Lambda<System.Func<T>>(Expression.New(constructor, arguments));
		}
	}
}
