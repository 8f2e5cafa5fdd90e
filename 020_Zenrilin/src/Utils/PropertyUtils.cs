/*
 * Turns lambda expression trees into member names, null-tolerant value reads and getter delegates.
 * The name readers unwrap a Convert node around a member access before taking the member's name,
 * and GetPropertyNameCore also demands that the member be a property. GetValueSafeInternal walks a
 * member chain from the lambda body back to its root, then replays it with reflection from the
 * root outward, returning a default at the first null. The Build methods assemble Expression trees
 * for one property, or for an ordered set of properties packed into an object array, and each
 * CompileGetterLambda compiles what the matching Build method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Zenrilin.Utils
{
    public static class PropertyUtils
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Reviewed")]
        public static string GetPropertyName<TProperty>(this Expression<Func<TProperty>> expression)
        {
            // A result type that needs a conversion, for example an int member read as
            // Func<object>, arrives as the member access wrapped in a UnaryExpression, which the
            // branch below unwraps.
            var memberExpression = expression.Body as MemberExpression;
            if (memberExpression == null)
            {
                var unaryExpression = expression.Body as UnaryExpression;
                if (unaryExpression != null)
                {
                    memberExpression = unaryExpression.Operand as MemberExpression;

                    if (memberExpression == null)
                    {
                        throw new NotSupportedException();
                    }
                }
                else
                {
                    throw new NotSupportedException();
                }
            }

            // Fields are accepted here as well as properties, unlike GetPropertyNameCore, and only
            // the last member's name is returned, so () => a.B.C gives "C".
            return memberExpression.Member.Name;
        }

        /// <summary>
        /// Get's property name from lambda expression selecting property in object
        /// </summary>
        /// <typeparam name="TObject">object class</typeparam>
        /// <param name="type">object instance</param>
        /// <param name="propertyRefExpr">property selector lambda</param>
        /// <returns></returns>
        public static string GetPropertyName<TObject>(this TObject type, Expression<Func<TObject, object>> propertyRefExpr)
        {
            return (GetPropertyNameCore(propertyRefExpr.Body));
        }

        /// <summary>
        /// Get's property name from lambda expression selecting property in object
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="propertyRefExpr"></param>
        /// <returns></returns>
        public static string GetName<TObject>(Expression<Func<TObject, object>> propertyRefExpr)
        {
            return (GetPropertyNameCore(propertyRefExpr.Body));
        }

        /// <summary>
        /// Get's property name from lambda expression selecting property in object
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="propertyRefExpr"></param>
        /// <returns></returns>
        public static string GetName<TObject, TValue>(Expression<Func<TObject, TValue>> propertyRefExpr)
        {
            return (GetPropertyNameCore(propertyRefExpr.Body));
        }

        /// <summary>
        /// Shared by GetPropertyName and both GetName overloads; accepts x =&gt; x.Prop or x =&gt;
        /// (object)x.Prop, where a value-typed property was boxed by Convert, and rejects fields
        /// and method calls with an ArgumentException.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed externally")]
        private static string GetPropertyNameCore(Expression propertyRefExpr)
        {
            if (propertyRefExpr == null)
            {
                throw new ArgumentNullException("propertyRefExpr", "propertyRefExpr is null.");
            }

            MemberExpression memberExpr = propertyRefExpr as MemberExpression;
            if (memberExpr == null)
            {
                UnaryExpression unaryExpr = propertyRefExpr as UnaryExpression;
                // Only Convert is unwrapped; ConvertChecked and other unary nodes fall through to
                // the ArgumentException.
                if (unaryExpr != null && unaryExpr.NodeType == ExpressionType.Convert)
                {
                    memberExpr = unaryExpr.Operand as MemberExpression;
                }
            }

            if (memberExpr != null && memberExpr.Member.MemberType == MemberTypes.Property)
            {
                return (memberExpr.Member.Name);
            }

            throw new ArgumentException("No property reference expression was found.", "propertyRefExpr");

        }




        /// <summary>
        /// Returns value from obj passsed only as lambda node1.node2.property. If some node is null then returns defaultValue
        /// </summary>
        /// <typeparam name="TRet"></typeparam>
        /// <param name="valueObject"></param>
        /// <param name="exprBody"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private static TRet GetValueSafeInternal<TRet>(object valueObject, Expression exprBody, TRet defaultValue = default(TRet))
        {
            MemberExpression exprMember;
            UnaryExpression exprUnary = null;
            // A Convert or ConvertChecked body is kept in exprUnary so that the same conversion
            // can be applied again to the final value.
            switch (exprBody.NodeType)
            {
                case ExpressionType.Convert:
                case ExpressionType.ConvertChecked:
                    exprUnary = exprBody as UnaryExpression;
                    exprMember = exprUnary?.Operand as MemberExpression;
                    break;

                default:
                    exprMember = exprBody as MemberExpression;
                    break;
            }

            // Walking from the body toward the root visits members outermost first; enumerating a
            // Stack yields the last pushed first, so the foreach below replays them root first.
            // Example: x => x.A.B pushes B, then A, and the replay reads obj.A and then .B.
            Stack<MemberExpression> exprMemberStack = new Stack<MemberExpression>();

            while (exprMember != null)
            {
                exprMemberStack.Push(exprMember);
                // A constant at the chain root is taken as the starting value only when no root
                // object was supplied (the parameterless overload); a captured local in () =>
                // local.A is read as a field of such a constant, so the replay reads that field
                // and then A.
                if (valueObject == null && exprMember.Expression != null)
                {
                    if (exprMember.Expression.NodeType == ExpressionType.Constant)
                        valueObject = ((ConstantExpression)exprMember.Expression).Value;
                }

                // The walk stops at the first non-member node; a static member's Expression is
                // null, so a chain rooted at a static member leaves valueObject null and
                // defaultValue is returned.
                exprMember = exprMember.Expression as MemberExpression;
            }

            // If we haven't got constant non-null value..
            if (valueObject == null)
                return defaultValue;

            foreach (var stackMember in exprMemberStack)
            {
                // Each step reads through reflection on the current object; a null at any step,
                // including the last one, yields defaultValue rather than null, so for x => x.A.B
                // with A null the result is defaultValue.
                if (stackMember.Member.MemberType == MemberTypes.Property)
                {
                    var property = (PropertyInfo)stackMember.Member;
                    valueObject = property.GetValue(valueObject, null);
                    if (valueObject != null) continue;
                    return defaultValue;
                }

                if (stackMember.Member.MemberType == MemberTypes.Field)
                {
                    var field = (FieldInfo)stackMember.Member;
                    valueObject = field.GetValue(valueObject);
                    if (valueObject != null) continue;
                    return defaultValue;
                }

                throw new Exception("GetValueSafe has to use only Property or Field members in lambda expression!");
            }

            // When the body was a conversion and the raw value is not already TRet, the conversion
            // is rebuilt around a constant of the operand's type and run, so an int property read
            // through Func<T, long> yields a long instead of failing the cast below; a boxed int
            // with TRet object skips this.
            if (exprUnary != null && !(valueObject is TRet))
                return Expression.Lambda<Func<TRet>>(exprUnary.Update(Expression.Constant(valueObject, exprUnary.Operand.Type))).Compile()();

            return (TRet)valueObject;
        }

        /// <summary>
        /// obj is the chain root; when obj is null, no member is read and defaultValue comes back.
        /// </summary>
        public static TRet GetValueSafe<T, TRet>(this T obj, Expression<Func<T, TRet>> expr, TRet defaultValue = default(TRet))
                        where T : class
        {
            return GetValueSafeInternal(obj, expr.Body, defaultValue);
        }

        /// <summary>
        /// No root object is given, so the value must start from a constant at the root of the
        /// chain, such as a captured variable.
        /// </summary>
        public static TRet GetValueSafe<TRet>(this Expression<Func<TRet>> expr, TRet defaultValue = default(TRet))
        {
            return GetValueSafeInternal(null, expr.Body, defaultValue);
        }

        /// <summary>
        /// Only obj itself is guarded; the delegate runs as given, and nulls met inside it are not
        /// handled here.
        /// </summary>
        public static TRet IfNotNull<TRet, T>(this T obj, Func<T, TRet> lambda, TRet defaultValue = default(TRet))
                where T : class
        {
            return obj != null ? lambda(obj) : defaultValue;
        }


        /// <summary>
        /// Compiles property getters in specified order into delegate aimed for fast conversion of POCO instance to array of values.
        /// </summary>
        /// <param name="properties"></param>
        /// <param name="useDbNull"></param>
        /// <returns></returns>
        public static Func<T, object[]> CompilePropertiesToArrayLambda<T>(PropertyInfo[] properties, bool useDbNull = false)
        {
            // Expression.Lambda infers Func<T, object[]> from the T-typed parameter and the
            // object[] body, which lets this cast hold; the object overload below gets
            // Func<object, object[]> the same way.
            return (Func<T, object[]>)CompilePropertiesToArrayLambdaInternal(typeof(T), properties, useDbNull, true);
        }

        public static Func<object, object[]> CompilePropertiesToArrayLambda(Type type, PropertyInfo[] properties, bool useDbNull = false)
        {
            return (Func<object, object[]>)CompilePropertiesToArrayLambdaInternal(type, properties, useDbNull, false);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Reviewed")]
        internal static Delegate CompilePropertiesToArrayLambdaInternal(Type type, PropertyInfo[] properties, bool useDbNull, bool generic)
        {
            ParameterExpression param;
            Expression conv;

            // The generic form reads properties straight off a T parameter, while the object form
            // casts the parameter to type first, so an instance of an unrelated type throws
            // InvalidCastException when the delegate runs.
            if (generic)
            {
                param = Expression.Parameter(type, "item");
                conv = param; // no need to convert
            }
            else
            {
                param = Expression.Parameter(typeof(object), "item");
                conv = Expression.Convert(param, type);
            }

            var dbNullConstant = Expression.Constant(DBNull.Value);
            var bindings = new Expression[properties.Length];
            for (var propIndex = 0; propIndex < properties.Length; propIndex++)
            {
                // Each property value is boxed to object so that value types fit the array, and
                // slot i always holds properties[i].
                var expression = Expression.Convert(Expression.MakeMemberAccess(conv, properties[propIndex]), typeof(object));
                if (useDbNull)
                {
                    // Coalesce swaps a null reference or a null Nullable for DBNull.Value; with
                    // properties [Id, Name] and an item with Id 5 and Name null, the row becomes
                    // {5, DBNull.Value} instead of {5, null}.
                    bindings[propIndex] = Expression.Coalesce(expression, dbNullConstant);
                }
                else
                {
                    bindings[propIndex] = expression;
                }
            }
            var arrayConstruct = Expression.NewArrayInit(typeof(object), bindings);
            var mainLambda = Expression.Lambda(arrayConstruct, param);

            return mainLambda.Compile();
        }

        public static Expression<Func<object, object>> BuildGetterExpression(Type type, string property)
        {
            // GetProperty returns null for an unknown name, and building a member access from a
            // null PropertyInfo then throws, so a misspelled name fails when the getter is built
            // rather than when it runs.
            var propertyInfo = type.GetProperty(property);
            return BuildGetterExpression(type, propertyInfo);
        }

        public static Func<object, object> CompileGetterLambda(Type type, string property)
        {
            return BuildGetterExpression(type, property).Compile();
        }

        public static Expression<Func<T, object>> BuildGetterExpression<T>(string property)
        {
            var propertyInfo = typeof(T).GetProperty(property);

            // Uses the PropertyInfo overload with TValue object, so value-typed properties come
            // back boxed.
            return BuildGetterExpression<T, object>(propertyInfo);
        }

        public static Func<T, object> CompileGetterLambda<T>(string property)
        {
            return BuildGetterExpression<T>(property).Compile();
        }


        public static Expression<Func<T, TValue>> BuildGetterExpression<T, TValue>(string property)
        {
            var propertyInfo = typeof(T).GetProperty(property);

            return BuildGetterExpression<T, TValue>(propertyInfo);
        }

        public static Func<T, TValue> CompileGetterLambda<T, TValue>(string property)
        {
            return BuildGetterExpression<T, TValue>(property).Compile();
        }


        /// <summary>
        /// Builds lambda for getting property value
        /// </summary>
        /// <param name="type"></param>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public static Expression<Func<object, object>> BuildGetterExpression(Type type, PropertyInfo propertyInfo)
        {
            var param = Expression.Parameter(typeof(object), "target");

            // The target is cast to type before the read and the result is boxed; because there is
            // no type argument, Expression.Lambda infers Func<object, object> from the object
            // parameter and body, which lets the cast below succeed.
            var getterLambda = Expression.Lambda(
                Expression.Convert(
                    Expression.MakeMemberAccess(
                        Expression.Convert(param, type)
                        , propertyInfo),
                    typeof(object)
                ),
                param);
            return (Expression<Func<object, object>>)getterLambda;
        }

        public static Func<object, object> CompileGetterLambda(Type type, PropertyInfo propertyInfo)
        {
            return BuildGetterExpression(type, propertyInfo).Compile();
        }




        /// <summary>
        /// Builds lambda for getting property value
        /// </summary>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public static Expression<Func<T, object>> BuildGetterExpression<T>(PropertyInfo propertyInfo)
        {
            var param = Expression.Parameter(typeof(T), "target");

            // The value read is boxed to object, so one delegate type serves properties of any
            // type.
            var getterLambda = Expression.Lambda<Func<T, object>>(
                Expression.Convert(
                    Expression.MakeMemberAccess(
                        Expression.Convert(param, typeof(T))
                        , propertyInfo),
                    typeof(object)
                ), param);
            return getterLambda;
        }

        public static Func<T, object> CompileGetterLambda<T>(PropertyInfo propertyInfo)
        {
            return BuildGetterExpression<T>(propertyInfo).Compile();
        }

        /// <summary>
        /// Builds lambda for getting property value
        /// </summary>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public static Expression<Func<T, TValue>> BuildGetterExpression<T, TValue>(PropertyInfo propertyInfo)
        {
            var param = Expression.Parameter(typeof(T), "target");

            // Expression.Convert needs a defined conversion from the property type to TValue and
            // throws InvalidOperationException while building otherwise; an int property works
            // with TValue long or object but not with string.
            var getterLambda = Expression.Lambda<Func<T, TValue>>(
                Expression.Convert(
                    Expression.MakeMemberAccess(
                        param,
                        propertyInfo),
                    typeof(TValue)
                ), param);
            return getterLambda;
        }

        public static Func<T, TValue> CompileGetterLambda<T, TValue>(PropertyInfo propertyInfo)
        {
            return BuildGetterExpression<T, TValue>(propertyInfo).Compile();
        }
    }
}
