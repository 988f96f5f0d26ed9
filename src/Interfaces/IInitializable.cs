/*
 * Initialization contracts that take zero to four arguments. Each contract pairs Initialize with a
 * VerifyIsInitialized check.
 */
namespace Talrotro.FunctionBuilder.Common.Interfaces {
	public interface IInitializable {
		void Initialize();
		void VerifyIsInitialized();
	}
	/// <summary>
	/// Every type parameter is contravariant, so an implementation that accepts a base type also
	/// serves callers passing a derived argument type.
	/// </summary>
	public interface IInitializable<in T> {
		void Initialize(T param);
		void VerifyIsInitialized();
	}
	public interface IInitializable<in T1, in T2> {
		void Initialize(T1 param1, T2 param2);
		void VerifyIsInitialized();
	}
	public interface IInitializable<in T1, in T2, in T3, in T4> {
		void Initialize(T1 presentationSource, T2 hostApplicationWindowHwnd, T3 param2, T4 functionBuilderView);
		void VerifyIsInitialized();
	}
	public interface IInitializable<in T1, in T2, in T3> {
		void Initialize(T1 hostApplicationWindowHwnd, T2 param2, T3 functionBuilderView );
		void VerifyIsInitialized();
	}
}
