/*
 * Gets and sets the list of DeployGridItem rows and binds it, either whole or through a row filter
 * predicate.
 */
using System;
using System.Collections.Generic;

namespace EzDeploy.Core
{
    public interface IDeployGridItemBinder
    {
        List<DeployGridItem> GetValue();

        void SetValue(List<DeployGridItem> value);

        void Bind();

        void Bind(Predicate<DeployGridItem> filter);

        void Reset();
    }
}
