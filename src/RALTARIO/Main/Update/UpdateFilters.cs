/*
 * Builds one predicate expression over SoftwareComponentFilter from the user's update filter
 * settings. GetFilterExpression reads three groups of flags (severity, update type and device
 * category). Within each group, GetExpressionWithOrOperation ORs together the filter expressions
 * whose flag is selected. GetExpressionWithAndOperation then ANDs the three group results,
 * skipping any group that stayed null. When no flag in any group is selected, the result is null.
 */
using Torritix.Asimov.FrameworkCore;
using Torritix.Asimov.Update;
using System;
using System.Linq.Expressions;
using Torritix.Asimov.UpdateClient;
using Torritix.Asimov.UserSettings.Configuration;

namespace Torritix.App.Core.UpdateFilters
{
    public static class UpdateFilters
    {
        /// <summary>
        /// For example, with Critical and Security severity selected, only Bios type selected and
        /// no device category selected, the result is (Critical OR Security) AND Bios. The empty
        /// category group places no category restriction.
        /// </summary>
        public static Expression<Predicate<SoftwareComponentFilter>> GetFilterExpression()
        {
            // Each group starts as null, so the first selected flag in that group becomes the
            // group's expression on its own rather than being ORed with nothing.
            Expression<Predicate<SoftwareComponentFilter>> severity = null;
            Expression<Predicate<SoftwareComponentFilter>> updateType = null;
            Expression<Predicate<SoftwareComponentFilter>> deviceCategory = null;

            severity = GetExpressionWithOrOperation(severity, Settings.UpdateFilter.RecommendedLevel.IsCriticalUpdatesSelected,
                Filters.CriticalCriticality);
            severity = GetExpressionWithOrOperation(severity, Settings.UpdateFilter.RecommendedLevel.IsOptionalUpdatesSelected,
                Filters.OptionalCriticality);
            severity = GetExpressionWithOrOperation(severity, Settings.UpdateFilter.RecommendedLevel.IsRecommendedUpdatesSelected,
                Filters.RecommendedCriticality);
            severity = GetExpressionWithOrOperation(severity, Settings.UpdateFilter.RecommendedLevel.IsSecurityUpdatesSelected,
                Filters.SecurityCriticality);

            updateType = GetExpressionWithOrOperation(updateType, Settings.UpdateFilter.UpdateType.IsApplicationSelected,
                Filters.AppComponentType);
            updateType = GetExpressionWithOrOperation(updateType, Settings.UpdateFilter.UpdateType.IsBiosSelected,
                Filters.BiosComponentType);
            updateType = GetExpressionWithOrOperation(updateType, Settings.UpdateFilter.UpdateType.IsDriverSelected,
                Filters.DriverComponentType);
            updateType = GetExpressionWithOrOperation(updateType, Settings.UpdateFilter.UpdateType.IsFirmwareSelected,
                Filters.FirmwareComponentType);
            updateType = GetExpressionWithOrOperation(updateType, Settings.UpdateFilter.UpdateType.IsUpdateTypeOtherSelected,
                Filters.OtherComponentTypes);
            updateType = GetExpressionWithOrOperation(updateType, Settings.UpdateFilter.UpdateType.IsUtilitySelected,
                Filters.UtilityComponentType);

            deviceCategory = GetExpressionWithOrOperation(deviceCategory, Settings.UpdateFilter.DeviceCategory.IsAudioSelected,
                Filters.AudioCategory);
            deviceCategory = GetExpressionWithOrOperation(deviceCategory, Settings.UpdateFilter.DeviceCategory.IsChipsetSelected,
                Filters.ChipSetCategory);
            deviceCategory = GetExpressionWithOrOperation(deviceCategory, Settings.UpdateFilter.DeviceCategory.IsDeviceCategoryOtherSelected,
                Filters.OtherCategories);
            deviceCategory = GetExpressionWithOrOperation(deviceCategory, Settings.UpdateFilter.DeviceCategory.IsInputSelected,
                Filters.InputCategory);
            deviceCategory = GetExpressionWithOrOperation(deviceCategory, Settings.UpdateFilter.DeviceCategory.IsNetworkSelected,
                Filters.NetworkCategory);
            deviceCategory = GetExpressionWithOrOperation(deviceCategory, Settings.UpdateFilter.DeviceCategory.IsStorageSelected,
                Filters.StorageCategory);
            deviceCategory = GetExpressionWithOrOperation(deviceCategory, Settings.UpdateFilter.DeviceCategory.IsVideoSelected,
                Filters.VideoCategory);

            // The innermost call passes null first, so it simply yields severity. Each outer call
            // ANDs in the next group, and a group with no selected flag leaves the running
            // expression unchanged.
            return GetExpressionWithAndOperation(
               GetExpressionWithAndOperation(GetExpressionWithAndOperation(null, severity), updateType), deviceCategory);
        }

        /// <summary>
        /// If either side is null, the other side is returned, so two nulls give null. Only two
        /// non-null inputs are joined with And.
        /// </summary>
        private static Expression<Predicate<SoftwareComponentFilter>> GetExpressionWithAndOperation(
        Expression<Predicate<SoftwareComponentFilter>> firstExpression, Expression<Predicate<SoftwareComponentFilter>> secondExpression)
        {
            if (null == firstExpression)
            {
                return secondExpression;
            }
            else if (null == secondExpression)
            {
                return firstExpression;
            }

            return ObjectExtension.ExpressionOperator.And(firstExpression, secondExpression);
        }

        /// <summary>
        /// An unselected flag passes firstExpression through unchanged, even when it is null. A
        /// selected flag either starts the group or is ORed onto it.
        /// </summary>
        private static Expression<Predicate<SoftwareComponentFilter>> GetExpressionWithOrOperation(
            Expression<Predicate<SoftwareComponentFilter>> firstExpression, bool isSelected,
            Expression<Predicate<SoftwareComponentFilter>> secondExpression)
        {
            if ((null == firstExpression) && (isSelected == true))
            {
                return secondExpression;
            }

            // By this point firstExpression is non-null whenever isSelected is true, because the
            // null case has already returned.
            if (isSelected == true)
            {
                return ObjectExtension.ExpressionOperator.Or(firstExpression, secondExpression);
            }

            return firstExpression;
        }
    }
}
