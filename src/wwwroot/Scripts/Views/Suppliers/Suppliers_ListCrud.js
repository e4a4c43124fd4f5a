// The suppliers grid and its add and update dialog, on /api/Suppliers.
var fields = ["SupplierID", "CompanyName", "ContactName", "ContactTitle", "Address", "City", "Region1", "PostalCode", "Country", "Phone", "Fax", "HomePage"];

$(function () {
    $("#addUpdateRecordDialog").dialog({ autoOpen: false, modal: true, width: 800 });
    $("#errorDialog").dialog({ autoOpen: false, modal: true, width: 500, title: "Error" });

    var columns = $.map(fields, function (field) {
        return { name: field, label: $("label[for=Suppliers_" + field + "]").text(), key: field === "SupplierID" };
    });
    columns.unshift({
        name: "update", label: " ", width: 60, sortable: false, search: false,
        formatter: function () {
            return "<a href=\"#\" class=\"update-link\">Update</a>";
        }
    });

    $("#list-grid").jqGrid({
        url: "/api/Suppliers",
        datatype: "json",
        loadonce: true,
        jsonReader: { repeatitems: false, root: function (rows) { return rows; } },
        colModel: columns,
        pager: "#list-pager",
        rowNum: 10,
        sortname: "SupplierID",
        viewrecords: true,
        autowidth: true,
        height: "auto"
    }).on("click", ".update-link", function () {
        updateItem($(this).closest("tr").attr("id"));
        return false;
    });
});

function openDialog(title, isUpdate) {
    $("#addUpdateRecordDialog span[id$=Validation]").text("");
    $("#trPrimaryKey, #inputUpdate").toggle(isUpdate);
    $("#inputAdd").toggle(!isUpdate);
    $("#addUpdateRecordDialog").dialog("option", "title", title).dialog("open");
}

function addItem() {
    $("#addUpdateRecordDialog input[id^=Suppliers_]").val("");
    openDialog("Add New Suppliers", false);
}

function updateItem(rowId) {
    var row = $("#list-grid").jqGrid("getLocalRow", rowId);
    $.each(fields, function (i, field) {
        $("#Suppliers_" + field).val(row[field]);
    });
    openDialog("Update Suppliers", true);
}

function saveItem(method) {
    if ($("#Suppliers_CompanyName").val() === "") {
        $("#companyNameValidation").text("Company Name is required.");
        return;
    }
    var item = {};
    $.each(fields, function (i, field) {
        item[field] = $("#Suppliers_" + field).val();
    });
    item.SupplierID = Number(item.SupplierID);
    $.ajax({ url: "/api/Suppliers", type: method, contentType: "application/json", data: JSON.stringify(item) })
        .done(function () {
            closeDialog();
            $("#list-grid").jqGrid("setGridParam", { datatype: "json" }).trigger("reloadGrid");
        })
        .fail(function (xhr) {
            $("#errorDialog").text(xhr.responseText || xhr.statusText).dialog("open");
        });
}

function addNewItem() {
    saveItem("POST");
}

function updateCurrentItem() {
    saveItem("PUT");
}

function closeDialog() {
    $("#addUpdateRecordDialog").dialog("close");
}
