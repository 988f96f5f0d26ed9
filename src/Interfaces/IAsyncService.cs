/*
 * Begin/End pairs for fetching a set's values with zero to three inputs. The IAsyncResult returned
 * by Begin is handed to End to get the result. Inputs are contravariant and results covariant.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Interfaces {
    public interface IAsyncService<out TResult> {
        IAsyncResult BeginGetValuesOfSet();
        TResult EndGetValuesOfSet(IAsyncResult asyncResult);
    }

    public interface IAsyncService<in T1, out TResult> {
        IAsyncResult BeginGetValuesOfSet(T1 param1);
        TResult EndGetValuesOfSet(IAsyncResult asyncResult);
    }
    public interface IAsyncService<in T1, in T2, out TResult> {
        IAsyncResult BeginGetValuesOfSet(T1 param1, T2 param2);
        TResult EndGetValuesOfSet(IAsyncResult asyncResult);
    }
    public interface IAsyncService<in T1, in T2, in T3, out TResult> {
        IAsyncResult BeginGetValuesOfSet(T1 param1, T2 param2, T3 param3);
        TResult EndGetValuesOfSet(IAsyncResult asyncResult);
    }
}
